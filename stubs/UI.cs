// Stand-in for the game engine (UnityEngine and UnityEngine.UI): screen, GUI, log, physics and
// animation members that the scripts in src/ call. Nothing is drawn; a host reads the state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		/// <summary>The labels drawn in the last frame.</summary>
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			labels.Add(text);
		}
	}

	/// <summary>The engine's log goes to standard error.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class Collider : Component
	{
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip playing now.</summary>
		public string playing;

		public void CrossFade(string animation)
		{
			playing = animation;
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
