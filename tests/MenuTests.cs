/*
 * Drives the menu, Loading and final scenes with scripted taps and waits, then checks the logged
 * events. It checks how long each level load is delayed, the ad and store-link events, and the
 * GameManager counter that picks the scene after Loading. It also checks that one music object is
 * kept across loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuRatesThenPlaysIntoLoading()
	{
		Play.Game();
		// Only the scheme of the store link is checked, not the address.
		Play.Run("wait 2", "tap rate");
		Assert.Contains(Play.Events, e => e.StartsWith("url https://"));
		// Waiting 0.9 s and then 0.2 s brackets the load: it is absent at 0.9 s and present at 1.1
		// s.
		Play.Run("tap playbtn", "wait 0.9");
		Assert.DoesNotContain("level 1", Play.Events);
		Play.Run("wait 0.2");
		Assert.Contains("level 1", Play.Events);
		Assert.Equal(1, GameManager.Instance.frigdecounter);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlayTappedBeforeTheIntroDoesNothing()
	{
		Play.Game();
		// Play is tapped at 0.5 s, before the 2 s the other tests wait, so neither the load nor
		// the counter changes.
		Play.Run("wait 0.5", "tap playbtn", "wait 2");
		Assert.DoesNotContain("level 1", Play.Events);
		Assert.Equal(0, GameManager.Instance.frigdecounter);
	}

	[Theory]
	[InlineData(0, null)]
	[InlineData(1, "level 2")]
	[InlineData(2, "level 4")]
	public void LoadingShowsAdsAndDotsThenGoesOnByTheCounter(int counter, string next)
	{
		Play.Scene("Loading");
		// The counter is set before any time passes in Loading: 0 leads nowhere, 1 leads to level
		// 2 and 2 leads to level 4.
		GameManager.Instance.frigdecounter = counter;
		Play.Run("wait 0.7");
		Assert.Equal(1f, Play.Get("dot1").transform.localScale.x);
		Assert.Equal(0f, Play.Get("dot2").transform.localScale.x);
		Play.Run("wait 7.4");
		// The first three events are the scene's own load and the two ad events; the fourth is the
		// counter's choice, or none for 0.
		Assert.Equal(new[] { "level 1", "ad admob", "ad admob-load" }, Play.Events.Take(3));
		Assert.Equal(next, Play.Events.Skip(3).FirstOrDefault());
	}

	[Theory]
	[InlineData("replay", "level 1")]
	[InlineData("home", "level 0")]
	public void FinalSceneButtonsLeaveAfterASecond(string button, string level)
	{
		Play.Scene("FinalScene");
		GameManager.Instance.frigdecounter = 0;
		Play.Run("tap " + button, "wait 0.9");
		Assert.DoesNotContain(level, Play.Events);
		Play.Run("wait 0.2");
		Assert.Contains(level, Play.Events);
		Assert.Contains("ad chartboost", Play.Events);
		// Only replay raises the counter from 0 to 1; home leaves it unchanged.
		Assert.Equal(button == "replay" ? 1 : 0, GameManager.Instance.frigdecounter);
	}

	[Fact]
	public void FinalSceneRateOpensTheStoreAfterASecond()
	{
		Play.Scene("FinalScene");
		Play.Run("tap rate", "wait 1.1");
		Assert.Contains(Play.Events, e => e.StartsWith("url https://"));
	}

	[Fact]
	public void OneMusicObjectSurvivesLoadsAndASecondCopyGoes()
	{
		Play.Game();
		var music = Play.Get("music");
		Play.Run("wait 2", "tap playbtn", "wait 1.1");
		Assert.Contains("level 1", Play.Events);
		Assert.Same(music, Play.Get("music"));
		// Reloading the menu brings a second music object; after a 0.1 s wait only the first one
		// is left, and it is still the static instance.
		Engine.LoadLevel(0);
		Play.Run("wait 0.1");
		Assert.Same(music, Engine.Scene().Single(g => g.name == "music"));
		Assert.Same(music.GetComponent<BgSoundController>(), BgSoundController.Instance);
	}
}
