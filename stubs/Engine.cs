// Stand-in for the game engine (UnityEngine): the frame loop, time, scene loading and saved
// settings, as the engine runs them for the scripts in src/.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What a host uses to run the scripts: the scene's objects, one frame at a time, and the scene
	/// loads that the scripts ask for.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string[] levels = new string[0];
		/// <summary>Builds the scene of a build index; called when a load takes effect.</summary>
		public static Action<int> buildLevel;
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Scheduled> invokes = new List<Scheduled>();
		internal static int? pendingLevel;

		class Scheduled
		{
			public MonoBehaviour target;
			public string method;
			public float due, repeat;
		}

		/// <summary>Clears objects, invokes, prefs, time and scene state for a new run.</summary>
		public static void Reset()
		{
			Unload();
			PlayerPrefs.values.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			GUI.labels.Clear();
			AdsManager.Instance.requests.Clear();
		}

		static void Unload()
		{
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			pendingLevel = null;
		}

		/// <summary>Drops the scene and builds the one of that build index.</summary>
		public static void LoadLevel(int index)
		{
			Unload();
			Application.loadedLevel = index;
			buildLevel(index);
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			Call(behaviour, "Awake");
		}

		/// <summary>
		/// Calls a script's message by name, as the engine does: an exception is logged and the game
		/// goes on; a script without that message is skipped.
		/// </summary>
		public static void Call(MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return;
			try
			{
				info.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add(new Scheduled { target = target, method = method, due = Time.time + delay, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour target)
		{
			invokes.RemoveAll(s => s.target == target);
		}

		/// <summary>
		/// One frame of dt seconds: Start then Update on each behaviour of an active object, the
		/// invokes that are due, OnGUI, and at the end a scene load that a script asked for.
		/// </summary>
		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Live())
			{
				if (behaviour.destroyed || !behaviour.gameObject.activeSelf)
					continue;
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
			}
			foreach (Scheduled s in invokes.ToArray())
			{
				if (s.due > Time.time || !invokes.Contains(s))
					continue;
				if (s.repeat > 0)
					s.due += s.repeat;
				else
					invokes.Remove(s);
				if (!s.target.destroyed)
					Call(s.target, s.method);
			}
			GUI.labels.Clear();
			foreach (MonoBehaviour behaviour in Live())
				Call(behaviour, "OnGUI");
			if (pendingLevel.HasValue)
				LoadLevel(pendingLevel.Value);
		}

		static List<MonoBehaviour> Live()
		{
			return behaviours.FindAll(b => !b.destroyed && b.gameObject.activeSelf);
		}
	}

	public static class Time
	{
		/// <summary>Scaled seconds since the run began; stands still while timeScale is 0.</summary>
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(Engine.levels, name));
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}
	}

	/// <summary>Saved settings, kept in memory for the process.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}
}
