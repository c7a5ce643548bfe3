// Stand-in for the Unity engine's immediate-mode GUI and input, written from the game's calls; not Unity's code.
// Each OnGUI pass records the text (or texture name) of what is drawn, for the host to read in GUI.drawn.
// The host clicks a button by its caption (GUI.Click), types into the next TextField (GUI.Type), sets the
// next pass's sliders (GUI.Slide), and holds keys, buttons and axes through Input.Press and Input.SetAxis;
// a press is down for one frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		static List<string> pass = new List<string>();
		static string click, typed;
		static int nth, seen, slider;
		static float[] slides;

		// What the last OnGUI pass drew, in order.
		public static IList<string> drawn { get; private set; } = new List<string>();

		// The button with this caption (or texture name), the nth one drawn with it, returns true in the next pass.
		public static void Click(string caption, int nth = 1) { click = caption; GUI.nth = nth; }

		// The next pass's sliders return these values, in the order they are drawn.
		public static void Slide(params float[] values) { slides = values; }

		// The next TextField returns this text.
		public static void Type(string text) { typed = text; }

		internal static void BeginPass() { pass = new List<string>(); seen = slider = 0; }
		internal static void EndPass() { drawn = pass.AsReadOnly(); click = null; typed = null; slides = null; }
		internal static void Reset() { drawn = new List<string>(); click = null; typed = null; slides = null; }

		static string Text(Texture image) { return image ? image.name : null; }
		static void Record(string text) { if (!string.IsNullOrEmpty(text)) pass.Add(text); }
		static bool Clicked(string caption)
		{
			if (caption == null || caption != click || ++seen < nth) return false;
			click = null;
			return true;
		}

		public static void Box(Rect position, string text) { Record(text); }
		public static void Box(Rect position, string text, GUIStyle style) { Record(text); }
		public static void Box(Rect position, Texture image) { Record(Text(image)); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Record(Text(image)); }
		public static void Label(Rect position, string text) { Record(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Record(text); }
		public static void Label(Rect position, Texture image) { Record(Text(image)); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record(Text(image)); }
		public static void DrawTexture(Rect position, Texture image) { Record(Text(image)); }

		public static bool Button(Rect position, string text) { Record(text); return Clicked(text); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image) { Record(Text(image)); return Clicked(Text(image)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }

		public static string TextField(Rect position, string text)
		{
			if (typed != null) { text = typed; typed = null; }
			Record(text);
			return text;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (slides != null && slider < slides.Length) value = Mathf.Clamp(slides[slider], leftValue, rightValue);
			slider++;
			Record(value.ToString("0.00"));
			return value;
		}

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return Grid(selected, texts); }
		public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount) { return Grid(selected, images.Select(Text).ToArray()); }
		static int Grid(int selected, string[] texts)
		{
			for (int i = 0; i < texts.Length; i++)
			{
				Record(texts[i]);
				if (Clicked(texts[i])) selected = i;
			}
			return selected;
		}
	}

	public static class Input
	{
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// A key ("return", "space", "mouse 0"…) or a button ("Fire3", "Jump"…), down for the next frame.
		public static void Press(string name) { pressed.Add(name); }
		// An axis ("Horizontal", "Mouse X"…) keeps its value until it is set again.
		public static void SetAxis(string name, float value) { axes[name] = value; }

		internal static void EndFrame() { pressed.Clear(); }
		internal static void Reset() { pressed.Clear(); axes.Clear(); }

		public static bool GetKey(string name) { return pressed.Contains(name); }
		public static bool GetKeyDown(string name) { return pressed.Contains(name); }
		public static bool GetButton(string name) { return pressed.Contains(name); }
		public static bool GetButtonDown(string name) { return pressed.Contains(name); }
		public static bool GetMouseButton(int button) { return pressed.Contains("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return pressed.Contains("mouse " + button); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static float GetAxisRaw(string name) { return GetAxis(name); }
	}
}
