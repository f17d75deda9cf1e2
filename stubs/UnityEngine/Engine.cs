// Stand-in for the Unity engine's services that the game's scripts call: time, input, saved
// preferences, logging, resources, sprites, renderers and animations; and the host's part, which
// runs frames as the engine's player loop would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// The host's part: what the engine's player does, for the example and the tests.
	public static class Engine
	{
		// Runs one frame that lasts the given real seconds.
		public static void RunFrame (float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour.Frame ();
		}

		// Destroys every object, as loading an empty scene would, and restarts time and input.
		public static void NewScene ()
		{
			foreach (GameObject go in GameObject.scene.ToArray ())
				if ((object)go.transform.parent == null)
					Object.Destroy (go);
			Time.timeScale = 1f;
			Time.time = 0f;
			Input.keysHeld.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		// The host's part: the keys held down.
		public static readonly HashSet<string> keysHeld = new HashSet<string> ();

		public static bool GetKey (string name)
		{
			return keysHeld.Contains (name);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static string GetString (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static int GetInt (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	// Art and prefabs are not here: each load gives a blank placeholder named after the path's last part.
	public static class Resources
	{
		static string LastPart (string path)
		{
			return path.Substring (path.LastIndexOf ('/') + 1);
		}

		public static Object Load (string path)
		{
			return new GameObject (LastPart (path), false);
		}

		public static T Load<T> (string path) where T : Object, new ()
		{
			T asset = new T ();
			asset.name = LastPart (path);
			return asset;
		}
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	// Plays one named clip at a time, until it is stopped or another is played.
	public class Animation : Behaviour
	{
		string playing;

		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}

		public void Stop ()
		{
			playing = null;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI
{
	// The namespace of the engine's UI toolkit, which two scripts import and none uses.
	class Namespace
	{
	}
}
