/*
 * Button handlers for the menus and the in-game pause overlay. Pause and Resume switch
 * Time.timeScale and the static isGamePaused flag together and swap the pause menu with its
 * button. The scene methods load a scene by name or reload the active one. The rate and share
 * methods build URLs from the string fields and hand them to the platform.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class UIScripts : MonoBehaviour {


	public static bool isGamePaused = false;
	public GameObject pauseMenu;
	public GameObject pauseBt;


	public void Start()
	{
		pauseMenu.gameObject.SetActive (false);
	}

	private string AndroidRateurl = "market://details?id=com.Selnevo.FruitHit";

	private  string IosRateurl = "itms-apps://itunes.apple.com/app/id" ;//ITUNES ID
	private string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	private string TWEET_LANGUAGE = "en"; 
	private string textToDisplay = "Hey Guys! Check out my score: ";
	private string AppID = "YOUR_FACEBOOK_APP_ID";
	private string Link = "https://play.google.com/store/apps/details?id=com.Selnevo.FruitHit&hl=en" ;
	private string Picture = "https://images.example/fruithit-share.png";

	private string Caption = "Check out My New Score: ";
	private string Description = "Enjoy Fun, free games! Challenge yourself or share with friends. Fun and easy to use games.";


	public void Pause()
	{

		pauseMenu.SetActive (true);
		// A timeScale of 0 also makes SpawnFruits ignore taps, so no knife or point is added while
		// paused.
		Time.timeScale = 0;
		UIScripts.isGamePaused = true;
		pauseBt.gameObject.SetActive (false);
	}

	public void Resume()
	{

		pauseMenu.SetActive (false);
		Time.timeScale = 1;
		UIScripts.isGamePaused = false;
		pauseBt.gameObject.SetActive (true);
	}



	public void LoadGame()
	{
		Application.LoadLevel ("game");

	}

	public void BackToMenu()
	{
		Application.LoadLevel ("menu");
	}

	public void GoToGuide()
	{
		Application.LoadLevel ("guide");
	}

	public	void Restart()
	{
		// Reloading by build index restarts whichever scene is active, and the Single mode unloads
		// the current scene first.
		int sceneIndex = SceneManager.GetActiveScene ().buildIndex;
		SceneManager.LoadScene (sceneIndex, LoadSceneMode.Single);
	}
		

	public void Rateus ()
	{
		Application.OpenURL (AndroidRateurl);
		print (AndroidRateurl);
		print ("Rate button works");
	}

	public void shareScoreOnTwitter()
	{
		// The text and language are escaped for the query string, so the spaces in the message
		// become plus signs.
		Application.OpenURL(TWITTER_ADDRESS + 
			"?text=" + WWW.EscapeURL(textToDisplay) +
			"&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
	}


	public void shareScoreOnFacebook()
	{
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id="+AppID+ "&picture="+Picture); 
	}

}
