// Stand-in for the Unity player loop (not a Unity API): scenes by build index, frames of 1/60 s,
// Awake/Start/Update/coroutines/OnGUI by name, end-of-frame destroys and level loads, and the
// printed lines ([scene], [log], [error] ...). The example host drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static TextWriter Out = Console.Out;
		public static int errors;
		public static bool quit;
		public static List<string> gui = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static bool building;
		internal static double now;
		internal static int frame;
		internal static object pendingLevel;
		internal static List<string> guiNow = new List<string>();
		internal static Vector2? click;
		static string lastLog;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }

		public static void Print(string line) { Out.WriteLine(line); }

		internal static void Log(string message)
		{
			if (message != lastLog)
				Print("[log] " + message);
			lastLog = message;
		}

		/// <summary>Clears the whole engine state: scenes, objects, time, input, prefs in memory, services.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects)
				o.isDestroyed = true;
			scenes.Clear(); objects.Clear(); destroys.Clear(); coroutines.Clear(); gui.Clear(); guiNow.Clear();
			now = 0; frame = 0; errors = 0; quit = false; pendingLevel = null; lastLog = null; click = null;
			Time.timeScale = 1; Time.deltaTime = 0;
			Input.Set(new Touch[0], KeyCode.None);
			Application.loadedLevel = 0; Application.loadedLevelName = null;
			PlayerPrefs.path = null; PlayerPrefs.values.Clear();
			Social.localUser = new Social.LocalUser();
			Heyzap.HZVideoAd.ready = Heyzap.HZInterstitialAd.ready = GoogleMobileAdsDemoScript.ready = false;
		}

		/// <summary>Loads a scene at once: every object not kept is destroyed, the builder runs, new objects wake.</summary>
		public static void Load(object level)
		{
			int index = level is int ? (int)level : scenes.FindIndex(s => s.Key == (string)level);
			if (index < 0 || index >= scenes.Count) {
				Print("[error] level " + level + " is not in the build");
				errors++;
				return;
			}
			foreach (GameObject o in objects.ToArray())
				if (!o.keep)
					Kill(o);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			Print("[scene] " + scenes[index].Key);
			int first = objects.Count;
			building = true;
			try {
				scenes[index].Value();
			} finally {
				building = false;
			}
			foreach (GameObject o in objects.Skip(first).ToArray())
				if (o.active)
					foreach (Component c in o.components.ToArray())
						Awake(c);
			Flush();
		}

		/// <summary>Runs one frame with the given touches and key.</summary>
		public static void Frame(Touch[] touches, KeyCode key, Vector2? guiClick)
		{
			frame++;
			Input.Set(touches, key);
			click = guiClick;
			// Every frame advances game time by exactly 1/60 s times timeScale, unlike Unity,
			// where deltaTime follows the real length of each frame.
			Time.deltaTime = Time.timeScale / 60f;
			now += Time.deltaTime;
			Time.time = (float)now;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
				if (!b.started && Runs(b)) {
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && Runs(b))
					Send(b, "Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (coroutines.Contains(co) && co.frame != frame && now >= co.until - 1e-9) {
					if (!Runs(co.owner, false) || !Step(co))
						coroutines.Remove(co);
				}
			guiNow = new List<string>();
			// OnGUI runs once per frame here, whereas Unity calls it several times per frame, once
			// per GUI event such as layout and repaint.
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Runs(b)) {
					GUI.Reset();
					Send(b, "OnGUI");
				}
			gui = guiNow;
			click = null;
			Flush();
			if (pendingLevel != null) {
				object level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static List<MonoBehaviour> Behaviours() { return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList(); }

		static bool Runs(MonoBehaviour b, bool needEnabled = true)
		{
			return !b.destroyed && b.gameObject.active && (b.enabled || !needEnabled);
		}

		static void Flush()
		{
			foreach (var d in destroys.ToArray())
				if (d.Value <= now + 1e-9) {
					destroys.Remove(d);
					GameObject go = d.Key as GameObject;
					if (go != null)
						Kill(go);
					else if (!d.Key.destroyed) {
						((Component)d.Key).Deactivated();
						d.Key.isDestroyed = true;
					}
				}
			coroutines.RemoveAll(co => co.owner.destroyed);
		}

		static void Kill(GameObject o)
		{
			if (o.active)
				foreach (Component c in o.components)
					c.Deactivated();
			o.isDestroyed = true;
			objects.Remove(o);
		}

		internal static void Awake(Component c)
		{
			if (!c.awoken) {
				c.awoken = true;
				Send(c, "Awake");
			}
			c.Activated();
		}

		/// <summary>Resumes a coroutine; false when it has ended.</summary>
		internal static bool Step(Coroutine co)
		{
			bool more;
			try {
				more = co.routine.MoveNext();
			} catch (Exception e) {
				Error(e);
				return false;
			}
			WaitForSeconds wait = more ? co.routine.Current as WaitForSeconds : null;
			co.until = wait != null ? now + wait.seconds : 0;
			co.frame = frame;
			return more;
		}

		/// <summary>Calls a message (Awake, Start, Update, OnGUI, SendMessage) by name, public or private.</summary>
		internal static void Send(Component c, string name)
		{
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m == null)
				return;
			try {
				m.Invoke(c, null);
			} catch (TargetInvocationException e) {
				Error(e.InnerException);
			}
		}

		static void Error(Exception e)
		{
			errors++;
			Print("[error] " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n').FirstOrDefault()?.Trim());
		}
	}
}
