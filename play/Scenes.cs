using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scenes that the scripts expect, in build order. Every public GameObject field names
/// a scene object shared by all the scripts of the scene; arrays get nine objects, entry i at
/// x = i + 1; Slider, Text and Animation fields get that component on an object named like the
/// field.
/// </summary>
public static class Scenes
{
	public static readonly string[] names = { "splash", "MainMenu", "zombieselection", "zombie1", "zombie2", "zombie3", "zombie4", "zombie5", "zombie6" };
	static readonly Type[] missions = { typeof(mission1), typeof(mission2), typeof(mission3), typeof(mission4), typeof(mission5), typeof(mission6) };
	// The scripts switch these on.
	static readonly string[] hidden = { "winpanel", "pausepanel", "losepanel", "storescreened", "shotgun", "ak47", "m4", "sniper", "zom3", "zom9", "wave3" };

	public static void Start(string name)
	{
		Engine.Reset();
		Engine.levels = names;
		Engine.buildLevel = Build;
		Engine.LoadLevel(Array.IndexOf(names, name));
	}

	static void Build(int index)
	{
		Console.WriteLine("scene: " + names[index]);
		if (index == 0)
			Named("testsplash").AddComponent<testsplash>();
		if (index == 1)
		{
			Named("storescreen").AddComponent<storescreen>();
			Named("walked2").AddComponent<Animation>().gameObject.AddComponent<walked2>();
			Named("walked3").AddComponent<Animation>().gameObject.AddComponent<walked3>();
		}
		if (index == 2)
			Named("selectionLevel").AddComponent<selectionLevel>();
		if (index >= 3)
		{
			Named(missions[index - 3].Name).AddComponent(missions[index - 3]);
			Named("player").AddComponent<FPSPlayer>();
			Named("paper").AddComponent<paper>().paperr = Named("paper");
			Named("paper1").AddComponent<paper1>().paperr = Named("paper1");
			Named("paper").AddComponent<rotate>();
			Named("paper1").AddComponent<rotate>();
		}
		foreach (MonoBehaviour script in Scripts())
			Fill(script);
	}

	static void Fill(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			if (field.GetValue(script) != null)
				continue;
			if (type == typeof(GameObject))
				field.SetValue(script, Named(field.Name));
			else if (type == typeof(GameObject[]))
				field.SetValue(script, Row(field.Name));
			else if (type == typeof(Transform[]))
				field.SetValue(script, Row(field.Name).Select(o => o.transform).ToArray());
			else if (typeof(Component).IsAssignableFrom(type))
				field.SetValue(script, script.gameObject.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? Named(field.Name).AddComponent(type));
		}
	}

	static GameObject[] Row(string name)
	{
		return Enumerable.Range(0, 9).Select(i => Named(name + "[" + i + "]", i + 1)).ToArray();
	}

	/// <summary>The scene's live object of that name, or null.</summary>
	public static GameObject Find(string name)
	{
		return Engine.objects.LastOrDefault(o => o != null && o.name == name);
	}

	/// <summary>The scene object of that name, made the first time it is asked for.</summary>
	static GameObject Named(string name, float x = 0)
	{
		GameObject found = Find(name);
		if (found != null)
			return found;
		found = new GameObject(name);
		found.transform.position = new Vector3(x, 0, 0);
		found.SetActive(!hidden.Contains(name) && !name.StartsWith("modes[") && !name.StartsWith("zombies["));
		return found;
	}

	/// <summary>The scripts of the scene's live objects.</summary>
	public static MonoBehaviour[] Scripts()
	{
		return Engine.objects.Where(o => o != null).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
	}
}
