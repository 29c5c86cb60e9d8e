// Stand-in for the Unity engine (Unity 4 API): input, screen, time, levels and saved preferences.
// The host sets the input for the next frame; Engine.Frame clears what lasts one frame (buttons and keys going down or up).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		// Mouse button 0 going down or up this frame, and the keys held, going down or coming up.
		public static bool mouseDown, mouseUp;
		public static readonly HashSet<string> keysHeld = new HashSet<string>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }
		public static bool GetKey (string name) { return keysHeld.Contains(name); }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp (KeyCode key) { return keysUp.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Time
	{
		public static float time, deltaTime, timeSinceLevelLoad, timeScale = 1;
	}

	public static class Application
	{
		// The scenes of the build, in order, as Unity's build settings list them: the host gives them.
		public static string[] levels = new string[0];
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static bool quitAsked;
		internal static string levelToLoad;

		// The level is switched at the end of the frame: the objects of this one are destroyed, and the host builds the next.
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void LoadLevel (int index) { levelToLoad = levels[index]; }
		public static void Quit () { quitAsked = true; }
	}

	public static class PlayerPrefs
	{
		// Kept in a file beside the program: Save writes it, and the next run reads it.
		public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		private static Dictionary<string, JsonElement> prefs;

		private static Dictionary<string, JsonElement> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
				return prefs;
			}
		}

		public static string GetString (string key)
		{
			JsonElement value;
			return Prefs.TryGetValue(key, out value) && value.ValueKind == JsonValueKind.String ? value.GetString() : "";
		}

		public static int GetInt (string key)
		{
			JsonElement value;
			return Prefs.TryGetValue(key, out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
		}

		public static void SetString (string key, string value) { Prefs[key] = JsonSerializer.SerializeToElement(value); }
		public static void SetInt (string key, int value) { Prefs[key] = JsonSerializer.SerializeToElement(value); }
		public static void Save () { File.WriteAllText(path, JsonSerializer.Serialize(Prefs)); }
		public static void DeleteAll () { prefs = new Dictionary<string, JsonElement>(); }
	}
}
