/*
 * Runs one round of play: fruit spawns at a fixed interval set up in Start, and each tap while
 * time is running throws a knife under the tap and adds one to the count. Update checks the static
 * game-over flag on Knief every frame. Once it is set, Update swaps the HUD for the end screen,
 * freezes time and saves a beaten high score in PlayerPrefs. The isadshown flag limits the
 * interstitial ad call to once per scene load.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnFruits : MonoBehaviour {

	public GameObject fruit;
	public GameObject knief;
	public GameObject endscene;
	public GameObject happyuncle;
	public GameObject pasueBt;
	public GameObject topimage;

	private Vector2 position;
	private Vector3 mousepos;

	public int timeo;
	public int count;
	public Text countText;
	public Text scoretext;
	public Text highscoretext;

	int higesttime;
	bool isadshown;

	// Use this for initialization
	void Start () {
		isadshown = false;
		Time.timeScale = 1;
		Knief.isgameover = false;
		count = 0;
		endscene.gameObject.SetActive (false);
		// The first spawn comes after one second, then one every timeo seconds; timeo is an int,
		// so the interval is whole seconds.
		InvokeRepeating ("spwanfruit",1,timeo);
		// GetInt gives 0 when the key has never been saved, so any score above 0 beats a first
		// run.
		higesttime = PlayerPrefs.GetInt ("higesttime");
		countText.text = count.ToString ();
		scoretext.text = string.Empty;
		highscoretext.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {

		if (Knief.isgameover)
		{
			if (isadshown == false) {
				Enhance.ShowInterstitialAd ("default");
				isadshown = true;
			}
			happyuncle.gameObject.SetActive (false);
			endscene.gameObject.SetActive (true);
			countText.gameObject.SetActive (false);
			pasueBt.gameObject.SetActive (false);
			topimage.gameObject.SetActive (false);
			Time.timeScale = 0;
			scoretext.text = "Your Score :" + count.ToString ();
			highscoretext.text = "Highest : " + higesttime.ToString ();
			// This block repeats every frame after game over, but higesttime takes the value of
			// count here, so the save happens only once.
			if (count > higesttime) 
			{
				highscoretext.text = "New Highscore! " + count.ToString ();
				higesttime = count;
				PlayerPrefs.SetInt ("higesttime",higesttime);
			}

		}

		// timeScale is 0 while paused and after game over: those taps throw no knife and score nothing.
		if (Input.anyKeyDown && Time.timeScale > 0) {
			spawnKnief ();
			SoundManager.acInstance.PlayTapsound ();
			count++;
			countText.text = count.ToString ();

		}
	}

	public void spwanfruit()
	{
		
		// Spawns just above the play area, with x drawn from -1.9 to 1.9.
		Vector2 createPos = new Vector2 (Random.Range (-1.9f, 1.9f), 3.5f);

		Instantiate (fruit, createPos, Quaternion.identity);
	}

	public void spawnKnief()
	{
		mousepos = Input.mousePosition;
		// z is the distance in front of the camera used by ScreenToWorldPoint, and y is in screen
		// pixels, 4 below the bottom edge, so the knife starts at the bottom under the tap's x.
		mousepos.z = 10f;
		mousepos.y = -4f;

		mousepos = Camera.main.ScreenToWorldPoint (mousepos);

		Instantiate (knief, mousepos, Quaternion.identity);
	}
}
