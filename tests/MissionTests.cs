using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MissionTests
{
	static GameObject[] Objects(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new GameObject(name + "[" + i + "]")).ToArray();
	}

	[Fact]
	public void KillingLevelOnesZombiesWinsMission1()
	{
		Engine.Reset();
		selectionLevel.currentlvl = 1;
		GameObject player = new GameObject("player");
		FPSPlayer fps = player.AddComponent<FPSPlayer>();
		fps.losepanel = new GameObject("losepanel");
		GameObject scene = new GameObject("mission1");
		mission1 m = scene.AddComponent<mission1>();
		m.player = player;
		m.gameControls = fps.gameControls = new GameObject("gameControls");
		m.gameplay = fps.gameplay = new GameObject("gameplay");
		m.winpanel = new GameObject("winpanel");
		m.winpanel.SetActive(false);
		m.paper = new GameObject("paper");
		m.zom1 = new GameObject("zom1");
		m.zom2 = new GameObject("zom2");
		m.zom3 = new GameObject("zom3");
		m.zombies = Objects("zombies", 6);
		m.playerposition = Objects("playerposition", 7);
		m.level1zombie = Objects("level1zombie", 4);
		m.healthslider = new GameObject("healthslider").AddComponent<Slider>();
		m.text = new GameObject("text").AddComponent<Text>();

		Engine.Frame(0.02f);
		foreach (GameObject zombie in m.level1zombie)
			Object.Destroy(zombie);
		Engine.Frame(0.02f);

		Assert.True(m.winpanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("levelComplete1"));
		Assert.Equal(new[] { "ShowAppLovin" }, AdsManager.Instance.requests);
		Assert.Equal(0f, Time.timeScale);
	}
}
