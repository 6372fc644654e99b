// The example host: it does what the Unity player does. It registers the scenes, loads scene 0
// and runs frames of 1/60 s for the commands read from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// One frame of game time in seconds; drag and wait divide a duration by it to get a frame
	/// count, so 1 s gives 60 frames.
	/// </summary>
	const float Frame = 1f / 60f;

	public static void Start()
	{
		Scenes.Register();
		Engine.Load(0);
	}

	/// <summary>Runs one command; false once the game has quit or the command is quit.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line runs no frame and only reports whether the game has already quit.
		if (w.Length == 0)
			return !Engine.quit;
		// Parses argument i with the invariant culture, so "0.5" reads the same whatever the
		// machine's locale.
		Func<int, float> f = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			// A tap is two frames at the same point: one where the touch begins, then one where it
			// ends.
			case "tap":
				Touch(new Vector2(f(1), f(2)), TouchPhase.Began);
				Touch(new Vector2(f(1), f(2)), TouchPhase.Ended);
				break;
			case "drag":
				Vector2 a = new Vector2(f(1), f(2)), b = new Vector2(f(3), f(4));
				// The number of Moved frames is the duration (0.5 s if none is given) divided by
				// Frame, and at least 1. For example, 0.25 s gives 15 frames, each moving 1/15 of
				// the way, and the last one ends at b.
				int n = Math.Max(1, (int)Math.Round((w.Length > 5 ? f(5) : 0.5f) / Frame));
				Touch(a, TouchPhase.Began);
				for (int i = 1; i <= n && !Engine.quit; i++)
					Touch(a + (b - a) * ((float)i / n), i == n ? TouchPhase.Ended : TouchPhase.Moved);
				break;
			case "key":
				Engine.Frame(new Touch[0], w[1] == "space" ? KeyCode.Space : w[1] == "escape" ? KeyCode.Escape : KeyCode.None, null);
				break;
			case "wait":
				// Rounds seconds to whole frames: 1 s gives 60 frames, while 0.005 s rounds to 0
				// and runs none.
				for (int i = (int)Math.Round(f(1) / Frame); i > 0 && !Engine.quit; i--)
					Engine.Frame(new Touch[0], KeyCode.None, null);
				break;
			case "screen":
				// Prints the GUI lines recorded by the last frame that ran; it does not run a new
				// frame.
				Engine.Print("scene " + Application.loadedLevelName + " timeScale " + Time.timeScale);
				foreach (string g in Engine.gui)
					Engine.Print("  " + g);
				foreach (GUITexture t in UnityEngine.Object.FindObjectsOfType(typeof(GUITexture)).Where(t => ((GUITexture)t).enabled))
				{
					Rect r = t.screenRect;
					// Flips the GUITexture rect from the bottom-left origin to the host's top-left
					// origin, so it can be compared with tap coordinates.
					Engine.Print("  GUITexture " + new Rect(r.x, Screen.height - r.yMax, r.width, r.height) + " " + t.texture);
				}
				break;
			case "objects":
				foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf))
				{
					Vector3 fw = o.transform.forward;
					Animation anim = o.GetComponent<Animation>();
					Camera cam = o.GetComponent<Camera>();
					// The yaw is atan2(x, z) in degrees, shifted by 360 and taken mod 360 to lie
					// in 0..360: a forward of (0,0,1) gives 0, and (1,0,0) gives 90.
					Engine.Print(o.name + " tag " + o.tag + " at " + o.transform.position + " yaw " + ((Math.Atan2(fw.x, fw.z) * 180 / Math.PI + 360) % 360).ToString("F0")
						+ (anim != null ? " playing " + anim.playing : "") + (cam != null ? " fov " + cam.fieldOfView : ""));
				}
				break;
			case "prefs":
				Engine.Print(PlayerPrefs.Dump());
				break;
			case "activate":
				// The remaining words are joined so names with spaces, such as "Main Camera",
				// match; the first inactive object with that name is used.
				GameObject target = Engine.Objects.FirstOrDefault(o => o.name == string.Join(" ", w.Skip(1)) && !o.activeSelf);
				if (target != null)
					target.SetActive(true);
				else
					Engine.Print("no inactive object " + string.Join(" ", w.Skip(1)));
				break;
			case "quit":
				// Returns without running a frame.
				return false;
			default:
				Engine.Print("commands: tap X Y | drag X1 Y1 X2 Y2 [S] | key escape|space | wait S | screen | objects | prefs | activate NAME | quit");
				break;
		}
		return !Engine.quit;
	}

	// Host positions are screen pixels with origin top-left; touches use Unity's bottom-left origin.
	static void Touch(Vector2 p, TouchPhase phase)
	{
		// Only the touch flips y; the GUI click keeps the top-left position and is sent only on
		// Began, so a tap or drag presses a button once.
		Engine.Frame(new[] { new Touch(0, new Vector2(p.x, Screen.height - p.y), phase) }, KeyCode.None, phase == TouchPhase.Began ? p : (Vector2?)null);
	}

	static void Main()
	{
		PlayerPrefs.Use("PlayerPrefs.txt");
		Start();
		string line;
		// Stops at the end of input or as soon as Run returns false.
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
	}
}
