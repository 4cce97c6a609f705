// Stand-in for the engine (Unity 4), not the engine: input, screen, on-screen GUI and the
// application's calls, each holding what the host example sets or reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Vector3? pendingClick;
		internal static Vector3? clickAt;

		/// <summary>True in the frame after the host said that button was pressed.</summary>
		public static bool GetButtonDown(string buttonName)
		{
			return down.Contains(buttonName);
		}

		/// <summary>The value the host holds for that axis, else 0.</summary>
		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		/// <summary>Host side: that button is down in the next frame.</summary>
		public static void press(string buttonName)
		{
			pressed.Add(buttonName);
		}

		/// <summary>Host side: holds that axis at a value.</summary>
		public static void setAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		/// <summary>Host side: a mouse click at that screen point in the next frame.</summary>
		public static void click(float x, float y)
		{
			pendingClick = new Vector3(x, y, 0);
		}

		/// <summary>Host side: the presses and the click said so far become this frame's.</summary>
		public static void nextFrame()
		{
			down = pressed;
			pressed = new HashSet<string>();
			clickAt = pendingClick;
			pendingClick = null;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
	}

	public class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
	}

	/// <summary>Each draw is recorded for the frame as its rectangle and its text or texture name.</summary>
	public static class GUI
	{
		/// <summary>Host side: what was drawn in this frame, one line a draw.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static void Box(Rect position, string text)
		{
			Box(position, text, GUIStyle.none);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			drawn.Add("Box " + position + " \"" + text + "\"");
		}

		public static void Box(Rect position, Texture image, GUIStyle style)
		{
			drawn.Add("Box " + position + " [" + (image ? image.name : "") + "]");
		}

		/// <summary>True when this frame's click falls inside the button; the click is then used up.</summary>
		public static bool Button(Rect position, string text)
		{
			drawn.Add("Button " + position + " \"" + text + "\"");
			if (Input.clickAt.HasValue && position.Contains(Input.clickAt.Value))
			{
				Input.clickAt = null;
				return true;
			}
			return false;
		}

		public static string TextArea(Rect position, string text, GUIStyle style)
		{
			drawn.Add("TextArea " + position + " \"" + text + "\"");
			return text;
		}
	}

	public static class Application
	{
		/// <summary>Host side: the level asked for, which the host loads after the frame; -1 for none.</summary>
		public static int levelToLoad = -1;
		/// <summary>Host side: whether the player asked to quit.</summary>
		public static bool quitRequested;

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float value
		{
			get
			{
				Component.refuseInConstructor("Random.value");
				return (float)generator.NextDouble();
			}
		}
	}
}
