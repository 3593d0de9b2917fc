/*
 * Plays Mineral1 and Mineral2 with taps and waits and checks that each step is gated: a button
 * does nothing before its turn, dots are cloned as the water moves, the camera ends at a set
 * height and next loads the following level. PipeTap.counter is static, so the tests that depend
 * on it set it by hand. Four taps on a pipe open it, as the tests below show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MineralTests
{
	/// <summary>
	/// Lit reads a Renderer's enabled flag, and On reads a tk2dButton's enabled flag.
	/// </summary>
	static bool Lit(string name) => Play.Get(name).GetComponent<Renderer>().enabled;
	static bool On(string button) => Play.Get(button).GetComponent<tk2dButton>().enabled;
	/// <summary>
	/// Counts copies by Unity's "(Clone)" name suffix.
	/// </summary>
	static int Clones(string dot) => Engine.Scene().Count(g => g.name == dot + "(Clone)");
	static int Count(string line) => Play.Events.Count(e => e == line);

	[Fact]
	public void Mineral1RunsTheMotorAndWheelsThenNextLoadsMineral2()
	{
		Play.Scene("Mineral1");
		Play.Run("tap motor", "wait 12.1");
		Assert.True(Lit("water"));
		// After 12.1 s the dot1 clone count is only bounded, from 20 to 27, not fixed.
		Assert.InRange(Clones("dot1"), 20, 27);
		Assert.True(On("wheel1"));
		Play.Run("tap wheel1", "wait 6.3");
		Assert.True(Clones("dot2") > 0);
		Play.Run("tap wheel3", "wait 12.1");
		Assert.True(Clones("dot3") > 0);
		Assert.Equal(1f, Play.Get("waterlayer").transform.localScale.y);
		Play.Run("tap wheel2", "wait 14.6");
		// Waiting 14.6 s and then 0.2 s brackets the moment next becomes tappable.
		Assert.False(On("next"));
		Play.Run("wait 0.2");
		Assert.True(On("next"));
		Assert.Equal(-15.2f, Play.Get("tk2dCamera").transform.position.y, 3);
		// By the time next is on, there are exactly three taskp events.
		Assert.Equal(3, Count("particles taskp"));
		Play.Run("tap next");
		Assert.Equal("level 3", Play.Events.Last());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Mineral1Wheel1TappedBeforeItsTurnDoesNothing()
	{
		Play.Scene("Mineral1");
		// wheel1 is tapped at 5 s, before its turn, so there is no glow, no turn and no dot2; by
		// 12.2 s it is enabled.
		Play.Run("tap motor", "wait 5", "tap wheel1", "wait 2");
		Assert.False(Lit("wheelglow"));
		Assert.Equal(0f, Play.Get("wheel1").transform.localRotation.eulerAngles.z);
		Assert.Equal(0, Clones("dot2"));
		Play.Run("wait 5.2");
		Assert.True(On("wheel1"));
	}

	[Fact]
	public void Mineral2OpensPipesPlaysThePianoAndGoesThroughLoadingToMineral3()
	{
		Play.Game();
		Engine.LoadLevel(3);
		// Reset after the load because the counter is static.
		PipeTap.counter = 0;
		for (int i = 1; i <= 5; i++)
			Play.Run(Enumerable.Repeat("tap p" + i, 4).ToArray());
		Play.Run("wait 0.3");
		for (int i = 1; i <= 5; i++)
		{
			var pipe = Play.Get("pipe" + i).transform;
			Assert.Equal(1f, pipe.localScale.x);
			// An opened pipe's first child carries a lightEffect.
			Assert.NotNull(pipe.GetChild(0).GetComponent<lightEffect>());
		}
		Play.Run("wait 2.4", "tap coolbtn", "wait 5.8");
		Assert.Equal(-10.9f, Play.Get("tk2dCamera").transform.position.y, 3);
		Play.Run("tap wheel2", "wait 13.7");
		int before = Play.Events.Length;
		Play.Run("tap downbtn", "wait 10.2");
		var keys = Play.Events.Skip(before).Where(e => e.StartsWith("sound key")).ToArray();
		Assert.Equal(new[] { "sound key1", "sound key2", "sound key3", "sound key4", "sound key5" }, keys);
		Assert.True(Play.Get("Canvas").GetComponent<Canvas>().enabled);
		Play.Run("tap keybtn2");
		Assert.True(Lit("piano2"));
		Play.Run("tap key3");
		Assert.Equal("sound key3", Play.Events.Last());
		Play.Run("wait 0.5", "tap wheel1", "wait 3");
		Assert.True(Count("sound key1") > 1);
		// Next goes through Loading (level 1) with the counter at 2, and Loading then goes to
		// level 4 after 8.1 s.
		Play.Run("wait 5.7", "tap next");
		Assert.Equal(2, GameManager.Instance.frigdecounter);
		Assert.Equal("level 1", Play.Events.Last());
		Play.Run("wait 8.1");
		Assert.Equal(new[] { "level 1", "ad admob", "ad admob-load", "level 4" }, Play.Events.SkipWhile(e => e != "level 1"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void APipeTappedThreeTimesStaysShut()
	{
		Play.Scene("Mineral2");
		Engine.Frame();
		// A counter of 4 leaves one pipe to open: three taps keep it at 4, and the fourth tap
		// opens pipe1 and shows coolbtn.
		PipeTap.counter = 4;
		Play.Run("tap p1", "tap p1", "tap p1", "wait 3");
		Assert.Equal(0f, Play.Get("pipe1").transform.localScale.x);
		Assert.True(Lit("p1"));
		Assert.Equal(4, PipeTap.counter);
		Assert.False(Lit("coolbtn"));
		Play.Run("tap p1", "wait 3");
		Assert.Equal(1f, Play.Get("pipe1").transform.localScale.x);
		Assert.True(On("coolbtn"));
	}

	[Fact]
	public void PipesOpenedBeforeAReloadDoNotCountAfterIt()
	{
		Play.Scene("Mineral2");
		Play.Run("tap p1", "tap p1", "tap p1", "tap p1", "wait 0.5");
		// Reloads Mineral2 without resetting the counter; the four pipes opened afterwards are not
		// enough, and only the fifth brings a taskp and turns on coolbtn.
		Engine.LoadLevel(3);
		for (int i = 1; i <= 4; i++)
			Play.Run(Enumerable.Repeat("tap p" + i, 4).ToArray());
		Play.Run("wait 3");
		Assert.Equal(0, Count("particles taskp"));
		Assert.False(Lit("coolbtn"));
		Play.Run("tap p5", "tap p5", "tap p5", "tap p5", "wait 3");
		Assert.Equal(1, Count("particles taskp"));
		Assert.True(On("coolbtn"));
	}
}
