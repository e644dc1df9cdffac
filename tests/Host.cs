using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the play host's own scene builder and commands.</summary>
static class Host
{
	public static void Start(string scene)
	{
		Scenes.Start(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	public static bool Shown(string name)
	{
		return Scenes.Find(name).activeSelf;
	}

	public static float X(string name)
	{
		return Scenes.Find(name).transform.position.x;
	}

	/// <summary>Picks a level on the level select screen, as a player does.</summary>
	public static void Play(string button, int level)
	{
		Start("zombieselection");
		Do("click " + button + " " + level, "wait 0.02");
	}
}
