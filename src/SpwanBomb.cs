using UnityEngine;

public class SpwanBomb : MonoBehaviour {

	public GameObject bomb;

	// Use this for initialization
	void Start () {

		// First bomb after 2 seconds, then every 5. This uses scaled time, so bombs stop while
		// paused.
		InvokeRepeating ("spwanfruit", 2,5);


	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void spwanfruit()
	{

		Vector2 createPos = new Vector2 (Random.Range (-1.8f, 1.8f), 3.5f);

		Instantiate (bomb, createPos, Quaternion.identity);
	}

}
