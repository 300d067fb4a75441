// The example: the engine's part. It builds the scenes, runs frames of 0.25 s and turns typed lines
// into taps, hits and button presses.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {

	static GameObject ui;

	static void Main () {
		SceneManager.names = new[] { "menu", "game", "guide" };
		SceneManager.build = Build;
		// Loading calls Build through SceneManager.build, so the names and hook must be set first.
		SceneManager.LoadScene (0, LoadSceneMode.Single);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			var words = line.Split (' ');
			if (words[0] == "tap") {
				// A tap lasts one frame, because anyKeyDown is cleared after the frame run at the
				// end of the loop.
				Input.anyKeyDown = true;
				Input.mousePosition = new Vector2 (float.Parse (words[1]), 0);
			} else if (words[0] == "wait") {
				// Here "wait 1" runs four 0.25 s frames (t = 0, 0.25, 0.5, 0.75) and "wait 0.1"
				// still runs one, and the continue skips the extra frame and the key reset below.
				for (float t = 0; t < float.Parse (words[1]); t += 0.25f) GameObject.Frame (0.25f);
				continue;
			} else if (words[0] == "hit") {
				var knife = Newest ("knief");
				var target = Newest (words[1]);
				if (knife == null || target == null) Console.WriteLine ("nothing to hit");
				else knife.SendMessage ("OnTriggerEnter2D", new Collider2D { gameObject = target });
			} else {
				// Any other word is called as a method on every component of the current ui
				// object.
				ui.SendMessage (words[0]);
			}
			GameObject.Frame (0.25f);
			Input.anyKeyDown = false;
		}
	}

	/// <summary>
	/// Gives the last matching clone, which is the newest because each GameObject appends itself to
	/// the scene list, or null if none matches.
	/// </summary>
	static GameObject Newest (string prefab) => GameObject.scene.LastOrDefault (o => o.name == prefab + "(Clone)");

	// Makes a scene's objects, sets the fields that the editor holds, then calls Start.
	static void Build (string scene) {
		ui = new GameObject ("ui");
		var uiScripts = ui.AddComponent<UIScripts> ();
		uiScripts.pauseMenu = new GameObject ("pauseMenu");
		uiScripts.pauseBt = new GameObject ("pauseBt");
		if (scene == "game") {
			var spawn = ui.AddComponent<SpawnFruits> ();
			spawn.timeo = 2;
			spawn.fruit = new GameObject ("fruit") { tag = "fruit" };
			spawn.knief = new GameObject ("knief");
			spawn.knief.AddComponent<Knief> ();
			spawn.endscene = new GameObject ("endscene");
			spawn.happyuncle = new GameObject ("happyuncle");
			spawn.topimage = new GameObject ("topimage");
			spawn.pasueBt = uiScripts.pauseBt;
			spawn.countText = new GameObject ("count").AddComponent<Text> ();
			spawn.scoretext = new GameObject ("score").AddComponent<Text> ();
			spawn.highscoretext = new GameObject ("highscore").AddComponent<Text> ();
			ui.AddComponent<SpwanBomb> ().bomb = new GameObject ("bomb") { tag = "bomb" };
			ui.AddComponent<SoundManager> ().tapsound = new GameObject ("tap").AddComponent<AudioSource> ();
		}
		// The snapshot lets Start create objects without breaking the loop.
		foreach (var o in GameObject.scene.ToArray ()) o.SendMessage ("Start");
	}
}
