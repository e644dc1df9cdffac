/*
 * Starts one named scene, splash by default, then turns each line of standard input into a player
 * action until input ends. Command picks the action by its first word and argument count: wait
 * runs fixed 0.02-second frames, click calls a scene script's public method by reflection, kill
 * destroys an object, touch sends its scripts OnTriggerEnter, set writes a number field, pref
 * saves a preference and show prints the state. Click, kill and touch then run one frame, and each
 * command echoes a line that the tests read back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start: builds a scene and runs it on commands typed one a line, which stand for a
/// player's taps, shots and steps.
/// </summary>
public static class Program
{
	const float frame = 0.02f;

	public static int Main(string[] args)
	{
		// Set first so that numbers in the echo lines use a dot, as in "waited 1.5 s", whatever
		// the machine's culture.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string scene = args.Length > 0 ? args[0] : "splash";
		if (!Scenes.names.Contains(scene))
		{
			Console.WriteLine("unknown scene " + scene + "; scenes: " + string.Join(" ", Scenes.names));
			return 1;
		}
		Scenes.Start(scene);
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
		return 0;
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		// Keying on the argument count sends a line with too few or too many words to unknown
		// command; "click levelpannel3 2" becomes "click 2".
		string command = words[0] + " " + (words.Length - 1);
		if (command == "wait 1")
			Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (command == "click 1" || command == "click 2")
			Click(words[1], words.Skip(2).Select(n => (object)int.Parse(n)).ToArray());
		else if (command == "kill 1" || command == "touch 1")
			Hit(words[0], words[1]);
		else if (command == "set 2")
			Set(words[1], double.Parse(words[2], CultureInfo.InvariantCulture));
		else if (command == "pref 2")
		{
			PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
			Console.WriteLine("pref " + words[1] + " " + words[2]);
		}
		else if (command == "show 0")
			Show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	static void Wait(float seconds)
	{
		// The frame count is rounded: 4.9 s gives 245 frames, and a wait under half a frame runs
		// none.
		for (int i = 0; i < Math.Round(seconds / frame); i++)
			Engine.Frame(frame);
		Console.WriteLine("waited " + seconds + " s");
	}

	/// <summary>What a UI button does: calls the method on the scene's script that has it.</summary>
	static void Click(string method, object[] args)
	{
		// DeclaredOnly skips inherited methods such as Invoke, and the first script in
		// Scenes.Scripts order that matches by name and argument count wins.
		MonoBehaviour script = Scenes.Scripts().FirstOrDefault(s => s.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Any(m => m.Name == method && m.GetParameters().Length == args.Length));
		if (script == null)
		{
			Console.WriteLine("no button " + method);
			return;
		}
		Console.WriteLine("click " + method);
		Engine.Call(script, method, args);
		Engine.Frame(frame);
	}

	/// <summary>The player shoots the object dead, or walks into it.</summary>
	static void Hit(string how, string name)
	{
		GameObject target = Scenes.Find(name);
		// Kill also takes a hidden object but touch needs an active one; a destroyed object equals
		// null here, so either command gives no object.
		if (target == null || how == "touch" && !target.activeSelf)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		Console.WriteLine(how + " " + name);
		if (how == "kill")
			UnityEngine.Object.Destroy(target);
		else
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
				Engine.Call(script, "OnTriggerEnter", new object[] { null });
		Engine.Frame(frame);
	}

	static void Set(string name, double value)
	{
		foreach (MonoBehaviour script in Scenes.Scripts())
		{
			FieldInfo field = script.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
			if (field != null && (field.FieldType == typeof(float) || field.FieldType == typeof(int)))
			{
				// Only the first script with a public float or int field of that name is set;
				// Convert rounds to nearest even for int, so 2.5 stores 2.
				field.SetValue(script, Convert.ChangeType(value, field.FieldType));
				Console.WriteLine("set " + name + " " + value);
				return;
			}
		}
		Console.WriteLine("no field " + name);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Scenes.names[Application.loadedLevel] + " (" + Application.loadedLevel + ") time " + Time.time.ToString("F2") + " timeScale " + Time.timeScale);
		foreach (GameObject o in Engine.objects)
		{
			// Destroyed objects stay in Engine.objects, and the overloaded == reports them as
			// null, so they print as destroyed under their old name.
			string line = o.name + (o == null ? " destroyed" : o.activeSelf ? " active" : " hidden");
			if (o.transform.position.x != 0 || o.transform.position.y != 0 || o.transform.position.z != 0)
				line += " at " + o.transform.position;
			if (o.GetComponent<Text>() != null)
				line += " text \"" + o.GetComponent<Text>().text + "\"";
			if (o.GetComponent<Slider>() != null)
				line += " value " + o.GetComponent<Slider>().value;
			if (o.GetComponent<Animation>() != null)
				line += " playing " + o.GetComponent<Animation>().playing;
			Console.WriteLine(line);
		}
		foreach (string label in GUI.labels)
			Console.WriteLine("label " + label);
		foreach (var pref in PlayerPrefs.values)
			Console.WriteLine("pref " + pref.Key + " " + pref.Value);
	}
}
