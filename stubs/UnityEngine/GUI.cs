// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, Font, Texture, GUITexture,
// Resources): nothing is drawn; each call is recorded as one line with its screen rect, text and
// skin, style or texture, and a tap clicks the first button under it.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		public static Matrix4x4 matrix;
		/// <summary>
		/// Setting depth does nothing here; in Unity it orders the OnGUI calls of different scripts
		/// for drawing and input.
		/// </summary>
		public static int depth;

		// null gives the default skin, as in Unity
		public static GUISkin skin { get { return current ?? defaultSkin; } set { current = value; } }

		internal static void Reset()
		{
			current = null;
			matrix = Matrix4x4.identity;
			groups.Clear();
		}

		static string Name(object o) { return o == null ? "null" : o.ToString(); }

		static Rect Record(string kind, Rect r, string text, string style)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.xMax + offset.x, r.yMax + offset.y, 0));
			Rect s = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			Engine.guiNow.Add(kind + " " + s + " \"" + text + "\" " + style);
			return s;
		}

		public static bool Button(Rect position, string text) { return Button(position, text, skin.GetStyle("button")); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect s = Record("Button", position, text, Name(style));
			if (Engine.click.HasValue && s.Contains(Engine.click.Value)) {
				Engine.click = null;
				return true;
			}
			return false;
		}
		public static void Box(Rect position, string text) { Record("Box", position, text, Name(skin.GetStyle("box"))); }
		public static void Label(Rect position, string text) { Label(position, text, skin.GetStyle("label")); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, Name(style)); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, "", Name(image)); }
		public static void BeginGroup(Rect position)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
			groups.Push(offset + new Vector2(position.x, position.y));
		}
		public static void EndGroup() { groups.Pop(); }
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public Font font;
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s;
			if (!styles.TryGetValue(styleName, out s))
				styles[styleName] = s = new GUIStyle { name = name + "." + styleName };
			return s;
		}
	}

	public class GUIStyle
	{
		public string name { get; set; }
		public override string ToString() { return name; }
	}

	public class Font : Object { }

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		// pixelInset offset by transform.position x screen size, in touch coordinates (origin bottom-left)
		public Rect screenRect { get { return new Rect(pixelInset.x + transform.position.x * Screen.width, pixelInset.y + transform.position.y * Screen.height, pixelInset.width, pixelInset.height); } }
		public bool HitTest(Vector3 screenPosition) { return enabled && gameObject.active && screenRect.Contains(screenPosition); }
	}

	public static class Resources
	{
		/// <summary>Reads Resources/NAME.png beside the program; width and height come from the PNG header.</summary>
		public static Object Load(string path)
		{
			// Only a PNG file under Resources beside the program is found, and it comes back as a
			// Texture2D without pixel data, whereas Unity loads any asset type from Resources
			// folders in the build.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] b = File.ReadAllBytes(file);
			Func<int, int> be = i => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
			return new Texture2D(be(16), be(20)) { name = path };
		}
	}
}
