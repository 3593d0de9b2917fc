/*
 * Plays Potato1 to Potato3 with drags and holds. It checks that each carried item lands only on
 * its own target and that an item dropped short goes back to its start. Each scene ends with the
 * shared cheer and a next button that loads the following level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Potato1to3Tests
{
	/// <summary>
	/// Arrows are shown and hidden by their sprite alpha, so alpha is what is read here.
	/// </summary>
	static float Alpha(string name) => Play.Get(name).GetComponent<tk2dSprite>().color.a;

	static void Cheered(string next)
	{
		// Cheered checks the particle and yee sound and next at (3.52, -2.63). It then checks that
		// tapping next logs the expected level as the last event, with no errors.
		Assert.Contains("particles taskparticles", Play.Events);
		Assert.Contains("sound yee", Play.Events);
		Assert.Equal(new Vector3(3.52f, -2.63f), Play.Get("next").transform.position);
		Play.Run("tap next");
		Assert.Equal(next, Play.Events.Last());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PickerScoopsSevenPotatoesIntoTheMachineThenLeaves()
	{
		Play.Scene("Potato1");
		Play.Run("wait 1.7");
		for (int i = 1; i <= 7; i++)
		{
			// On each trip, a drag to a pile fills the picker and a drag to frontlayer drops the
			// load; 1.5 s later the matching potato shows and the picker is empty.
			Play.Run("drag picker pile" + i);
			Assert.True(Play.Get("pickerpotato").activeSelf);
			Play.Run("drag picker frontlayer", "wait 1.5");
			Assert.True(Play.Get("potato" + i).activeSelf);
			Assert.False(Play.Get("pickerpotato").activeSelf);
		}
		Play.Run("wait 1.2");
		// 1.2 s after the seventh potato, the picker has moved off to x 8.21.
		Assert.Equal(8.21f, Play.Get("picker").transform.position.x, 3);
		Assert.Equal(7, Play.Events.Count(e => e == "sound dropsound2"));
		Cheered("level 3");
	}

	[Fact]
	public void PickerCarriesOnePotatoATripAndAnEmptyOneDropsNothing()
	{
		Play.Scene("Potato1");
		// A first drag to frontlayer with nothing carried only moves the picker and turns off
		// frontlayer's collider.
		Play.Run("wait 1.7", "drag picker frontlayer");
		Assert.Equal(new Vector3(2.264771f, -0.28f), Play.Get("picker").transform.position);
		Assert.False(Play.Get("frontlayer").GetComponent<BoxCollider2D>().enabled);
		// pile1 loads one potato, and the pile2 drag while carrying takes nothing, so pile2 stays,
		// the drop sound plays once and pickerarrow2 shows.
		Play.Run("drag picker pile1", "drag picker pile2");
		Assert.Single(Play.Events, "sound dropsound");
		Assert.True(Play.Get("pile2").activeSelf);
		Assert.Equal(1f, Alpha("pickerarrow2"));
		Assert.DoesNotContain("sound dropsound2", Play.Events);
		Assert.False(Play.Get("potato1").activeSelf);
	}

	[Fact]
	public void SixSacksGoOntoTheTruck()
	{
		Play.Scene("Potato2");
		for (int i = 1; i <= 6; i++)
			Play.Run("drag sack" + i + " trucksack");
		Assert.All(Enumerable.Range(1, 6), i => Assert.True(Play.Get("loaded" + i).activeSelf));
		Assert.Equal(0f, Alpha("truckarrow"));
		Cheered("level 4");
	}

	[Fact]
	public void AHeldSackShowsTheTruckArrowAndOneDroppedShortReturns()
	{
		Play.Scene("Potato2");
		// Holding sack1 for 0.1 s shows the truck arrow; dropping it at (0, 0) sends it back to
		// (-4, -2.5) without loading it.
		Play.Run("hold sack1 0.1");
		Assert.Equal(1f, Alpha("truckarrow"));
		Play.Run("drag sack1 0 0");
		Assert.Equal(new Vector3(-4f, -2.5f), Play.Get("sack1").transform.position);
		Assert.DoesNotContain("sound dropsound2", Play.Events);
		Assert.False(Play.Get("loaded1").activeSelf);
	}

	[Fact]
	public void SixSacksGoIntoTheMachineTheNextLitEachTime()
	{
		Play.Scene("Potato3");
		var joystick = Play.Get("joystick");
		Play.Run("wait 2.5");
		Assert.True(joystick.GetComponent<Canvas>().enabled);
		for (int i = 1; i <= 6; i++)
		{
			// Each sack dragged to part3 loads and hides; the next sack then carries a
			// ScaleBtnEffect.
			Play.Run("drag sack" + i + " part3");
			Assert.True(Play.Get("loaded" + i).activeSelf);
			Assert.False(Play.Get("sack" + i).activeSelf);
			if (i < 6)
				Assert.NotNull(Play.Get("sack" + (i + 1)).GetComponent<ScaleBtnEffect>());
		}
		Assert.False(joystick.activeSelf);
		Assert.False(joystick.GetComponent<Canvas>().enabled);
		Assert.Equal(6, Play.Events.Count(e => e == "sound funnysound2"));
		Play.Run("wait 1.2");
		Assert.Equal(7.27f, Play.Get("machine").transform.position.x, 3);
		Cheered("level 6");
	}

	[Fact]
	public void ASackDroppedShortReturnsAndTheNextWaitsItsTurn()
	{
		Play.Scene("Potato3");
		// sack2 is dragged before sack1's turn and stays at (-4, -1.5).
		Play.Run("wait 2.5", "drag sack2 part3", "drag sack1 0 0");
		Assert.Equal(new Vector3(-4f, -2.5f), Play.Get("sack1").transform.position);
		Assert.Equal(new Vector3(-4f, -1.5f), Play.Get("sack2").transform.position);
		Assert.DoesNotContain(Play.Events, e => e.StartsWith("sound funny"));
		Assert.False(Play.Get("loaded1").activeSelf);
	}
}
