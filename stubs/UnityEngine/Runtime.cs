// Stand-in for Unity's runtime services (Time, Input, Screen, Application, PlayerPrefs, Debug,
// Handheld): headless, fed by Engine.Frame, printing what a device would show.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Space, Escape }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public Touch(int fingerId, Vector2 position, TouchPhase phase) { this.fingerId = fingerId; this.position = position; this.phase = phase; }
	}

	public static class Input
	{
		static KeyCode key;
		public static Touch[] touches { get; private set; }
		public static int touchCount { get { return touches.Length; } }
		internal static void Set(Touch[] frameTouches, KeyCode frameKey) { touches = frameTouches; key = frameKey; }
		// A touch that begins counts as mouse button 0 going down.
		public static bool GetMouseButtonDown(int button) { return button == 0 && touches.Any(t => t.phase == TouchPhase.Began); }
		public static bool GetKeyDown(KeyCode code) { return code != KeyCode.None && code == key; }
		public static bool GetButton(string buttonName) { return buttonName == "Jump" && key == KeyCode.Space; }
	}

	public static class Screen
	{
		/// <summary>
		/// Always 1024 by 768, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Always Android, unlike Unity, which reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		// The load happens at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void OpenURL(string url) { Engine.Print("[url] " + url); }
		public static void Quit()
		{
			Engine.Print("[quit]");
			Engine.quit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		/// <summary>
		/// Both bodies are empty, so no activity indicator appears, unlike Unity on a handheld
		/// device.
		/// </summary>
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Integer preferences; saved to a "key=value" text file when a path is set, else in memory.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		internal static string path;

		public static void Use(string file)
		{
			path = file;
			values.Clear();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file)) {
					int eq = line.LastIndexOf('=');
					if (eq > 0)
						values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
		}

		public static string Dump() { return string.Join("\n", values.OrderBy(v => v.Key, System.StringComparer.Ordinal).Select(v => v.Key + "=" + v.Value)); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (path != null)
				File.WriteAllText(path, Dump() + "\n");
		}
	}
}
