// Stand-in for the Unity engine: a scene is a tree of game objects; PlayerPrefs live in PlayerPrefs.txt.
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public List<GameObject> children = new List<GameObject> ();
		public bool activeSelf = true;
		public GameObject gameObject { get { return this; } }

		public static implicit operator bool (GameObject o) { return o != null; }

		public void SetActive (bool value) { activeSelf = value; }

		public T[] GetComponentsInChildren<T> () {
			var found = new List<T> ();
			if (this is T self) found.Add (self);
			foreach (GameObject child in children) found.AddRange (child.GetComponentsInChildren<T> ());
			return found.ToArray ();
		}

		/// <summary>
		/// Also recurses into every child, as Unity's BroadcastMessage does and its SendMessage
		/// does not. A missing method is skipped silently, where Unity by default logs an error.
		/// </summary>
		public void SendMessage (string method) {
			GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (this, null);
			foreach (GameObject child in children) child.SendMessage (method);
		}
	}

	public class MonoBehaviour : GameObject {}

	public static class PlayerPrefs {
		const string Path = "PlayerPrefs.txt";
		static Dictionary<string, string> values = File.Exists (Path) ? File.ReadAllLines (Path).Select (l => l.Split ('=', 2)).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();

		public static string GetString (string key, string defaultValue) {
			return values.TryGetValue (key, out string v) ? v : defaultValue;
		}

		public static int GetInt (string key, int defaultValue) { return int.Parse (GetString (key, defaultValue + "")); }

		public static float GetFloat (string key, float defaultValue) { return float.Parse (GetString (key, defaultValue + "")); }

		public static void SetString (string key, string value) { values[key] = value; }

		public static void SetInt (string key, int value) { values[key] = value + ""; }

		public static void Save () { File.WriteAllLines (Path, values.Select (p => p.Key + "=" + p.Value)); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Social {
		public static GooglePlayGames.PlayGamesPlatform Active;
		public static GooglePlayGames.PlayGamesPlatform localUser { get { return Active; } }

		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }
	}
}

// Left empty: the scripts only name it in a using.
namespace UnityEngine.SocialPlatforms {}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string text; }

	public class Button : MonoBehaviour {}
}
