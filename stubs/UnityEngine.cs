// A plain stand-in for Unity's UnityEngine (an engine no registry serves; it is not rebuilt): only
// the members src/Menu.cs calls, and what example/Program.cs needs to drive them, printing the GUI.
using System;

namespace UnityEngine {
	public class MonoBehaviour { }
	public class Texture { }
	public class GUISkin { }

	public class Camera {
		public bool enabled;
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public static class GUI {
		public static GUISkin skin;
		// The text of the button the player clicks in this frame.
		public static string click;

		public static void DrawTexture (Rect position, Texture image) {
			Console.WriteLine("(texture)");
		}

		public static bool Button (Rect position, string text) {
			Console.WriteLine("[" + text + "]");
			return text == click;
		}

		public static void Label (Rect position, string text) {
			Console.WriteLine(text);
		}
	}

	public static class Application {
		public static void Quit () {
			Environment.Exit(0);
		}
	}

	public static class Time {
		public static float time;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
