/*
 * Plays mission levels to a result: Play picks a level through a selection button and number, then
 * kills, touches, set fields, waits and clicks lead to a win or a loss. The result is checked
 * through the panels shown, saved unlock prefs, ad requests and the time scale. Spawned counts
 * copies by the (Clone) suffix that the stub's Instantiate adds, and Heading turns a rotation into
 * a yaw angle. The last test runs Program.Main itself on redirected console input and output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class MissionTests
{
	/// <summary>
	/// Each row gives the button, level, zombie count and the pref the win sets; zombies are named
	/// levelNzombie[0] upward, so the first row kills level6zombie[0] to [8].
	/// </summary>
	[Theory]
	[InlineData("levelpannel", 6, 9, "levelComplete6")]
	[InlineData("levelpannel2", 4, 4, "mode4")]
	[InlineData("levelpannel3", 5, 6, "mission3lock5")]
	[InlineData("levelpannel4", 6, 8, "mission4lock6")]
	[InlineData("levelpannel5", 2, 2, "mission5lock2")]
	[InlineData("levelpannel6", 5, 5, "mission6lock5")]
	public void KillingTheLevelsZombiesWinsIt(string button, int level, int zombies, string unlockKey)
	{
		Play(button, level);
		Assert.Equal(level, X("player"));
		for (int i = 0; i < zombies - 1; i++)
			Do("kill level" + level + "zombie[" + i + "]");
		// All kills but the last leave the win panel hidden; the last kill shows it and asks for
		// exactly one ShowAppLovin ad.
		Assert.False(Shown("winpanel"));

		Do("kill level" + level + "zombie[" + (zombies - 1) + "]");
		Assert.True(Shown("winpanel"));
		Assert.Equal(1, PlayerPrefs.GetInt(unlockKey));
		Assert.Single(AdsManager.Instance.requests, "ShowAppLovin");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void RunningOutOfTimeLoses()
	{
		Play("levelpannel2", 1);
		// With timer set to 1, there is no loss after 1.5 s but a loss by 2 s.
		Do("set timer 1", "wait 1.5");
		Assert.False(Shown("losepanel"));
		Do("wait 0.5");
		Assert.True(Shown("losepanel"));
		Assert.False(Shown("gameControls"));
		Assert.Contains("ShowHeyzappadd", AdsManager.Instance.requests);
		Assert.Equal(0f, Time.timeScale);
	}

	static int Spawned(string name)
	{
		return Engine.objects.Count(o => o.name == name + "(Clone)");
	}

	[Fact]
	public void LevelSevenSpawnsEveryThreeSecondsUntilThePlayerDies()
	{
		Play("levelpannel3", 7);
		Do("wait 2.9");
		Assert.Equal(0, Spawned("enemy"));
		// Nothing has spawned by 2.9 s; by 6.1 s there are two enemies and two health packs, and
		// the first enemy sits at a whole x from 1 to 9.
		Do("wait 3.2");
		Assert.Equal(2, Spawned("enemy"));
		Assert.Equal(2, Spawned("healthpack"));
		GameObject enemy = Engine.objects.First(o => o.name == "enemy(Clone)");
		Assert.Contains(enemy.transform.position.x, Enumerable.Range(1, 9).Select(i => (float)i));

		Do("set hitPoints 0", "wait 3");
		Assert.True(Shown("losepanel"));
		// Six more seconds after the loss add no copies, so spawning has stopped.
		Do("wait 6");
		Assert.Equal(2, Spawned("enemy"));
		Assert.Equal(2, Spawned("healthpack"));
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeUndoesIt()
	{
		Play("levelpannel4", 1);
		Do("click paused");
		Assert.True(Shown("pausepanel"));
		Assert.False(Shown("gameControls"));
		Assert.Empty(GUI.labels);
		Assert.Equal(0f, Time.timeScale);

		Do("click resumed");
		Assert.False(Shown("pausepanel"));
		Assert.True(Shown("gameControls"));
		Assert.Equal(new[] { ":0" }, GUI.labels);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void HomeAndNextBankThePointsAndRestartReloads()
	{
		Play("levelpannel5", 1);
		Do("pref totalpoints 1000", "pref points 300", "click home");
		Assert.Equal(1300, PlayerPrefs.GetInt("totalpoints"));
		Assert.Equal("splash", Scenes.names[Application.loadedLevel]);

		Play("levelpannel5", 1);
		Do("pref points 200", "click nextt");
		Assert.Equal(200, PlayerPrefs.GetInt("totalpoints"));
		Assert.Equal("zombieselection", Scenes.names[Application.loadedLevel]);

		Play("levelpannel5", 2);
		Do("kill level2zombie[0]", "click paused", "click restart", "wait 0.02");
		Assert.Equal("zombie5", Scenes.names[Application.loadedLevel]);
		Assert.True(Shown("level2zombie[0]"));
		Assert.False(Shown("pausepanel"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Mission1BringsZom3OnceAndZom9ForThePaper()
	{
		Play("levelpannel", 1);
		Do("kill zom1", "kill zom2");
		Assert.True(Shown("zom3"));
		Assert.Equal(1, PlayerPrefs.GetInt("zombie"));

		Do("touch paper");
		Assert.Equal(1, PlayerPrefs.GetInt("paper"));
		Assert.False(Shown("paper"));
		Assert.True(Shown("zom9"));
	}

	static float Heading(string name)
	{
		// Forward (0,0,1) is rotated and atan2(x, z) gives the turn about y; a quarter turn gives
		// (1,0,0) and 90 degrees.
		Vector3 facing = Scenes.Find(name).transform.rotation * new Vector3(0, 0, 1);
		return MathF.Atan2(facing.x, facing.z) * 180 / MathF.PI;
	}

	[Fact]
	public void PickupSpinsNinetyDegreesASecond()
	{
		Play("levelpannel", 1);
		float before = Heading("paper");
		Do("wait 1");
		Assert.Equal(90f, Heading("paper") - before, 2);
	}

	[Fact]
	public void TheProgramRunsTypedCommands()
	{
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("click levelpannel 1\n# shots\nkill level1zombie[0]\nkill level1zombie[1]\nkill level1zombie[2]\nkill level1zombie[3]\nshow\nfly\n"));
		int code = Program.Main(new[] { "zombieselection" });
		// Input is already used up, and an unknown scene returns 1 before any line is read.
		int unknownScene = Program.Main(new[] { "moon" });
		Console.SetOut(stdout);

		Assert.Equal(0, code);
		Assert.Equal(1, unknownScene);
		string[] lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
		// show prints "winpanel active" and "pref levelComplete1 1"; the # line is skipped and fly
		// is an unknown command.
		Assert.Contains("scene: zombie1", lines);
		Assert.Contains("ad: ShowAppLovin", lines);
		Assert.Contains("winpanel active", lines);
		Assert.Contains("pref levelComplete1 1", lines);
		Assert.Contains("unknown command: fly", lines);
		Assert.Contains(lines, l => l.StartsWith("unknown scene moon"));
	}
}
