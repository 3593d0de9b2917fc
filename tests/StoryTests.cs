/*
 * Checks the Story1 scene, the MiniGame maze and single effect components. The effect theories
 * either use a scene that holds the effect or build a blank scene with Blank and Part, then read
 * the object over time. Sampled on/off states are joined into a string and matched against a
 * pattern. At reads an event's time from Engine.Lines, which keep the leading time that
 * Play.Events cuts off.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void Story1SlidesToTheFactoryDrivesTheTruckInAndGoesOn()
	{
		Play.Scene("Story1");
		Play.Run("wait 6");
		// After 6 s the background has slid to x -9, the smoke is not shown yet and the trailer
		// tyre has turned.
		Assert.Equal(-9f, Play.Get("mainbg").transform.position.x, 2);
		Assert.False(Play.Get("smoke").activeSelf);
		Assert.NotEqual(0f, Play.Get("trailtyre2").transform.localRotation.eulerAngles.z);
		// By 16.5 s the background is scaled to zero, the factory is at full size, the smoke is
		// on, the player is at (1.06, -1.2) and every AutoMoveAndRotate is disabled.
		Play.Run("wait 10.5");
		Assert.Equal(Vector3.zero, Play.Get("mainbg").transform.localScale);
		Assert.Equal(1f, Play.Get("factory").transform.localScale.x);
		Assert.True(Play.Get("smoke").activeSelf);
		Assert.Equal(new Vector3(1.06f, -1.2f, 0f), Play.Get("player").transform.position);
		Assert.All(Engine.Scene().Select(g => g.GetComponent<AutoMoveAndRotate>()).Where(a => a != null), a => Assert.False(a.enabled));
		// The only events are the scene load, the brake sound and level 3.
		Assert.Equal(new[] { "level 2", "sound brakesound", "level 3" }, Play.Events);
		Assert.Empty(Engine.Errors);
	}

	// No arrow ends the maze; left runs into the wall on the way.
	[Theory]
	[InlineData("right", 5f, 0f, 90f, 0.9f)]
	[InlineData("left", -5f, 0f, -90f, -0.9f)]
	[InlineData("up", 0f, 5f, 180f, 0.9f)]
	[InlineData("down", 0f, -5f, 0f, 0.9f)]
	public void ArrowsMoveThePlayerTheWayHeldAndStopOnRelease(string arrow, float x, float y, float turn, float scale)
	{
		Play.Scene("MiniGame");
		// Holding for 2 s moves the player 5 units that way, turns it to the given angle and sets
		// scale.x to -0.9 for left and 0.9 otherwise; 3 s more leave it in place.
		Play.Run("hold " + arrow + " 2");
		var player = Play.Get("player").transform;
		Assert.Equal(new Vector3(x, y, 0f), player.position);
		Assert.Equal(turn, player.localRotation.eulerAngles.z);
		Assert.Equal(scale, player.localScale.x);
		Play.Run("wait 3");
		Assert.Equal(new Vector3(x, y, 0f), player.position);
		Assert.NotNull(GameObject.Find("control"));
		// The walk sound is logged once for the whole hold.
		Assert.Equal(new[] { "level 2", "sound walk" }, Play.Events);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ReachingFinalEndsTheMaze()
	{
		Play.Scene("MiniGame");
		// Right for 2 s, then up twice for 1 s each, reaches final: y between 2.5 and 3.5, control
		// is gone and final's collider is off.
		Play.Run("hold right 2", "hold up 1", "hold up 1");
		Assert.InRange(Play.Get("player").transform.position.y, 2.5f, 3.5f);
		Assert.Null(GameObject.Find("control"));
		Assert.False(Play.Get("final").GetComponent<BoxCollider2D>().enabled);
		Play.Run("wait 3");
		// Past the first four events, the ending is particles, tada, then level 3.
		Assert.Equal(new[] { "particles taskp", "sound tada", "level 3" }, Play.Events.Skip(4));
		// The time from tada to level 3 is 2.4 s, to two decimals.
		Assert.Equal(2.4, At("level 3") - At("sound tada"), 2);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>
	/// Finds the line ending in a space plus the event, then parses its first field with the
	/// invariant culture, so the decimal point reads the same under any locale.
	/// </summary>
	static double At(string e) => double.Parse(Engine.Lines.First(l => l.EndsWith(" " + e)).Split(' ')[0], CultureInfo.InvariantCulture);

	// Arrows and home carry their effects in MiniGame; MainMenu adds its own to text1 at 1.8 s (they start a frame
	// later); the rest are added here. Each stands where its code's tween takes it after the time given.
	[Theory]
	[InlineData("MiniGame", "right", "ArrowEffect", 0.1f, "scale", 0.99f)]
	[InlineData("MiniGame", "home", "ButtonEffect", 0.2f, "turn", -4f)]
	[InlineData("MiniGame", "left", "LeftArrowEffect", 0.5f, "x", 4.2f)]
	[InlineData("MainMenu", "text1", "DownArrowEffect", 2.32f, "y", 2.08f)]
	[InlineData("MainMenu", "text1", "PlayButtonTween", 2.32f, "scale", 1.06f)]
	[InlineData("MiniGame", "find", "Rotation", 1f, "turn", -15f)]
	[InlineData("MiniGame", "find", "ScaleBtnEffect", 0.5f, "scale", 1.07f)]
	public void TweenEffectsMoveTurnOrScaleTheirObject(string scene, string name, string effect, float seconds, string what, float expected)
	{
		Play.Scene(scene);
		var g = Play.Get(name);
		// The effect type is looked up by name in the game's assembly; in MiniGame it is added if
		// the object lacks it, while in MainMenu the assert after the wait needs the scene to have
		// added it.
		var type = typeof(MiniGame).Assembly.GetType(effect);
		if (scene == "MiniGame" && g.GetComponent(type) == null)
			g.AddComponent(type);
		Play.Run("wait " + seconds.ToString(CultureInfo.InvariantCulture));
		Assert.NotNull(g.GetComponent(type));
		var t = g.transform;
		// what picks the value read: x or y of world position, scale.x, or else z rotation in
		// degrees.
		float value = what == "x" ? t.position.x : what == "y" ? t.position.y : what == "scale" ? t.localScale.x : t.localRotation.eulerAngles.z;
		Assert.Equal(expected, value, 2);
		Assert.Empty(Engine.Errors);
	}

	// A blank scene; sampled every 0.1 s (1 = renderer on, or BlinkEffect's sprite seen) from 0.05 s.
	[Theory]
	[InlineData("lightEffect", "^1100001100$", "^0{10}$")]
	[InlineData("LighEffect2", "^1100011000$", "^0{10}$")]
	[InlineData("BroomAnim", "^(10){5}$", "^(01){5}$")]
	[InlineData("BlinkEffect", "^0+1+0", "^0{10}$")]
	public void RendererEffectsBlinkTheirObject(string effect, string own, string p2)
	{
		Blank();
		// The effect goes on lamp at x 0 with a renderer and a sprite; p2 at x 2 starts hidden and
		// shows whether the effect switches another object named p2.
		var g = Part("lamp", 0f, typeof(MeshRenderer), typeof(tk2dSprite), typeof(MiniGame).Assembly.GetType(effect));
		Part("p2", 2f, typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
		string seen = "", other = "";
		// The first sample is at 0.06 s, then the loop's increment waits 0.1 s after each one,
		// giving ten characters.
		Play.Run("wait 0.06");
		for (int i = 0; i < 10; i++, Play.Run("wait 0.1"))
		{
			// A sample counts as lit only with the renderer on and alpha above 0, so an effect
			// that hides the sprite by fading reads as 0.
			seen += g.GetComponent<MeshRenderer>().enabled && g.GetComponent<tk2dSprite>().color.a > 0f ? "1" : "0";
			other += GameObject.Find("p2").GetComponent<MeshRenderer>().enabled ? "1" : "0";
		}
		// For example, lightEffect's 1100001100 means on for two samples, off for four, on for
		// two, off for two.
		Assert.Matches(own, seen);
		Assert.Matches(p2, other);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DotsGoAtDotcoldAndAPianoDotTipsAtTheBottle()
	{
		Blank();
		Part("funsound", 20f, typeof(AudioSource));
		// Four dots at x 0, 3, 6 and 9, alternating DotCollision and SinglePianoBeat; each gets a
		// target 0.5 units to its right.
		var dots = new[] { typeof(DotCollision), typeof(SinglePianoBeat), typeof(DotCollision), typeof(SinglePianoBeat) }
			.Select((type, i) => Part("dot", 3f * i, typeof(BoxCollider2D), typeof(Rigidbody2D), type)).ToArray();
		string[] others = { "cold", "cold", "rock", "bottlecold2" };
		for (int i = 0; i < 4; i++)
		{
			dots[i].GetComponent<BoxCollider2D>().isTrigger = true;
			dots[i].GetComponent<Rigidbody2D>().gravityScale = 0f;
			// Only the cold targets get the dotcold tag; rock and bottlecold2 stay untagged.
			Part(others[i], 3f * i + 0.5f, typeof(BoxCollider2D)).tag = others[i] == "cold" ? "dotcold" : "Untagged";
		}
		Play.Run("wait 2.1");
		// After 2.1 s the two DotCollision dots at cold compare equal to null, while both piano
		// dots remain.
		Assert.Equal(new[] { false, false, true, true }, dots.Select(d => d != null));
		// The piano dot at bottlecold2 stops being a trigger and tips to -95 degrees, and funsound
		// is the only event.
		Assert.False(dots[3].GetComponent<BoxCollider2D>().isTrigger);
		Assert.Equal(-95f, dots[3].transform.localRotation.eulerAngles.z, 2);
		Assert.Equal(new[] { "sound funsound" }, Play.Events);
		Assert.Empty(Engine.Errors);
	}

	static void Blank()
	{
		Engine.Output = TextWriter.Null;
		// Starts from Engine.Reset instead of a scene start, so the test sees only the objects
		// Part makes.
		Engine.Reset();
	}

	static GameObject Part(string name, float x, params Type[] parts)
	{
		// Makes an object with the given name at (x, 0, 0) and adds each listed component in
		// order.
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, 0f, 0f);
		foreach (var type in parts)
			g.AddComponent(type);
		return g;
	}
}
