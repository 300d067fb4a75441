// Stand-in for the Unity engine, with only the members that the scripts call: it runs their frames
// and timers, and prints what the engine would show, play or open.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// The position is only printed, unlike Unity, which places the clone there.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			foreach (var c in original.components) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			Console.WriteLine (copy.name + " at " + position.x + ", " + position.y);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public string tag => gameObject.tag;
	}

	public class Collider2D : Component {
	}

	public class AudioSource : Component {
		public void Play () => Console.WriteLine ("sound " + gameObject.name);
	}

	public class MonoBehaviour : Component {
		List<(string method, float rate, float due)> timers = new ();

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			timers.Add ((methodName, repeatRate, Time.time + time));
		}

		internal void RunTimers () {
			for (int i = 0; i < timers.Count; i++) {
				while (timers[i].due <= Time.time) {
					var t = timers[i];
					timers[i] = (t.method, t.rate, t.due + t.rate);
					GetType ().GetMethod (t.method).Invoke (this, null);
				}
			}
		}

		public static void print (object message) => Console.WriteLine (message);
	}

	public class GameObject : Object {
		// The open scene, emptied by each scene load.
		public static List<GameObject> scene = new ();
		public List<Component> components = new ();
		public string tag;
		public bool activeSelf = true;
		public GameObject gameObject => this;

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}

		public void SetActive (bool value) {
			if (value != activeSelf) Console.WriteLine (name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		/// <summary>
		/// A name that no component has is silently ignored here, unlike Unity, which by default
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToArray ()) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				m?.Invoke (c, m.GetParameters ().Length > 0 ? new[] { value } : null);
			}
		}

		// One frame of the engine's loop.
		public static void Frame (float seconds) {
			Time.time += seconds * Time.timeScale;
			foreach (var o in scene.ToArray ())
				foreach (var c in o.components.ToArray ())
					(c as MonoBehaviour)?.RunTimers ();
			// Update also reaches hidden objects, unlike Unity, which skips inactive ones.
			foreach (var o in scene.ToArray ()) o.SendMessage ("Update");
		}
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3 { x = v.x, y = v.y };
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Random {
		static System.Random random = new ();
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public static class Time {
		public static float time, timeScale = 1;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for this run, unlike Unity, which saves them.
		/// </summary>
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Input {
		public static bool anyKeyDown;
		public static Vector3 mousePosition;
	}

	// A plain camera: screen points are world points.
	public class Camera {
		public static Camera main = new ();
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class Application {
		public static void LoadLevel (string name) {
			SceneManager.LoadScene (Array.IndexOf (SceneManager.names, name), LoadSceneMode.Single);
		}
		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
	}

	public static class WWW {
		public static string EscapeURL (string s) => System.Net.WebUtility.UrlEncode (s);
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		string value = string.Empty;
		public string text {
			set {
				if (value != this.value) Console.WriteLine (gameObject.name + ": " + value);
				this.value = value;
			}
		}
	}
}

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single }

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		// Set by the program that runs the scripts.
		public static string[] names;
		public static Action<string> build;
		static int active;

		public static Scene GetActiveScene () => new Scene { buildIndex = active };

		public static void LoadScene (int sceneBuildIndex, LoadSceneMode mode) {
			// The load happens at once, while Unity finishes a LoadScene in the next frame.
			active = sceneBuildIndex;
			GameObject.scene.Clear ();
			Console.WriteLine ("scene " + names[active]);
			build (names[active]);
		}
	}
}
