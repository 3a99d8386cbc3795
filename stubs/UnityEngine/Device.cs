// Stand-in for the Unity engine (not rebuilt): the device, input, time, saved settings and
// application calls of the game's scripts. The example sets what the device would report.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum RuntimePlatform { Android }

	public enum AndroidActivityIndicatorStyle { Large }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		public static readonly List<Touch> touches = new List<Touch>();
		public static KeyCode? keyDown;
		public static Vector3 acceleration;

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Time
	{
		public static float timeScale = 1;
		// Scaled game time in seconds.
		public static float time;
	}

	// Values persist from run to run: Save writes them to a plain file in the working directory,
	// which is read at start.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return int.TryParse(GetString(key), out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static void Save()
		{
			File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		// Read by the example once the frame ends.
		public static int? levelToLoad;
		public static bool quitting;

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Debug.Log("Activity indicator style: " + style);
		}

		public static void StartActivityIndicator()
		{
			Debug.Log("Activity indicator started");
		}
	}
}
