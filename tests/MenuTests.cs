/*
 * Checks the menu scenes: each test starts a scene by name and feeds it console-style commands
 * through Do, writing prefs before the clicks that read them. It then checks the loaded level
 * index, PlayerPrefs, which objects are shown and the UI text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterFiveSeconds()
	{
		Start("splash");
		Do("wait 4.9");
		Assert.Equal(0, Application.loadedLevel);
		// 4.9 s keeps scene 0 and another 0.2 s passes five seconds, so the switch to level 1
		// falls between them.
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void StoreSellsOnlyWhatThePointsCoverAndHidesOwnedWeapons()
	{
		Start("MainMenu");
		Do("pref totalpoints 4000", "pref m4 1", "click storedd", "click buyshotgun", "click buyak47");
		// 4000 less the shotgun leaves 500, too little for ak47, so its pref stays 0 and its buy
		// button stays shown.
		Assert.Equal(500, PlayerPrefs.GetInt("totalpoints"));
		Assert.False(Shown("buyyshotgun"));
		Assert.True(Shown("buyak477"));
		Assert.Equal(0, PlayerPrefs.GetInt("ak47"));
		Assert.Equal(": 500", Scenes.Find("totalScore").GetComponent<Text>().text);

		// Two pages on is the m4 page; the m4 pref set above hides its buy button.
		Do("click next1", "click next2");
		Assert.True(Shown("m4"));
		Assert.False(Shown("buym44"));
		Do("click selectm4");
		Assert.Equal(1, PlayerPrefs.GetInt("Gun4"));
	}

	[Fact]
	public void StoreOpensOnTheShotgunPage()
	{
		Start("MainMenu");
		Do("pref shotgun 1", "click storedd");
		Assert.True(Shown("shotgun"));
		Assert.False(Shown("buyyshotgun"));
		Assert.False(Shown("sniper"));
	}

	[Fact]
	public void WalkersPingPongAlongXUntilStopped()
	{
		Start("MainMenu");
		Do("wait 2.1");
		Assert.InRange(X("walked2"), 94.5f, 116.65f);
		Assert.InRange(X("walked3"), 109.8f, 126.5f);
		Assert.Equal("walk", Scenes.Find("walked2").GetComponent<Animation>().playing);

		float stoppedAt = X("walked2");
		// After click waked the walker's x must not move during a further second.
		Do("click waked", "wait 1");
		Assert.Equal(stoppedAt, X("walked2"));
	}

	[Fact]
	public void LevelSelectShowsSavedUnlocksAndStartsTheChosenLevel()
	{
		Start("zombieselection");
		Do("pref levelComplete1 1", "pref mode2 1", "pref mission3lock3 1", "pref mission4lock4 1", "pref mission5lock5 1", "pref mission6lock6 1", "click backmode", "wait 0.02");
		string[] unlocked = { "mode1locks[0]", "mode2locks[1]", "mode3locks[2]", "mode4locks[3]", "mode5locks[4]", "mode6locks[5]" };
		Assert.All(unlocked, name => Assert.False(Shown(name)));
		Assert.True(Shown("mode1locks[1]"));

		Do("click mode3");
		Assert.True(Shown("modes[2]"));
		Assert.False(Shown("mode"));

		Do("click levelpannel3 2");
		Assert.Equal(2, selectionLevel.currentlvl);
		Assert.Equal(new[] { "ShowInterstitial" }, AdsManager.Instance.requests);
		Assert.Equal("zombie3", Scenes.names[Application.loadedLevel]);

		Start("zombieselection");
		Do("click levelpannel6 4");
		Assert.Equal(4, PlayerPrefs.GetInt("urgent"));
		Assert.Equal("zombie6", Scenes.names[Application.loadedLevel]);
	}
}
