/*
 * Plays Potato7 to Potato12 and checks each scene's task. It also checks that buttons do nothing
 * while a belt moves, that items dropped outside their target return, and that Potato9's timed
 * packets work with lives and a replay. EndsInNext asserts the cheer and next's local place, taps
 * next and looks for the "level N" event of the given number.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Potato7to12Tests
{
	static int Count(string e) => Play.Events.Count(x => x == e);

	// The cheer, next in view, and next loads the scene after.
	static void EndsInNext(int level)
	{
		Assert.Contains("particles taskparticles", Play.Events);
		Assert.Equal(new Vector3(3.52f, -2.63f, 0f), Play.Get("next").transform.localPosition);
		Play.Run("tap next");
		Assert.Contains("level " + level, Play.Events);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Potato7LighterIntoRectLightsTheStoveThenCrusherAndWheel()
	{
		Play.Scene("Potato7");
		// The lighter is dragged after 0.8 s, the same ready time the drop theory below uses for
		// it.
		Play.Run("wait 0.8", "drag lighter rect", "wait 2.2");
		Assert.True(Play.Get("stovefire").activeSelf);
		Assert.False(Play.Get("lite").activeSelf);
		Assert.Equal(0f, Play.Get("lighterarrow").GetComponent<tk2dSprite>().color.a);
		// Tapping on, waiting 4.6 s, then tapping wheelbtn brings the lava and the crush sound
		// within 1 s.
		Play.Run("tap on", "wait 4.6", "tap wheelbtn", "wait 1");
		Assert.True(Play.Get("lava").activeSelf);
		Assert.Contains("sound crushsound", Play.Events);
		Play.Run("wait 5.8");
		EndsInNext(5);
	}

	[Fact]
	public void Potato7OilShrinksThenTheVesselTipsAndNextComes()
	{
		Play.Scene("Potato7");
		// on1 empties layeroil2 in 5.2 s; the vessel then tips to -27 degrees in 1.4 s, and
		// chipslayer is empty 4.9 s after that.
		Play.Run("tap on1", "wait 5.2");
		Assert.Equal(0f, Play.Get("layeroil2").transform.localScale.x);
		Play.Run("tap vessel", "wait 1.4");
		Assert.Equal(-27f, Play.Get("vessel").transform.localRotation.eulerAngles.z, 2);
		Play.Run("wait 4.9");
		Assert.Equal(0f, Play.Get("chipslayer").transform.localScale.x);
		EndsInNext(5);
	}

	[Theory]
	[InlineData("Potato7", "lighter", 0.8f)]
	[InlineData("Potato10", "packet1", 4.6f)]
	public void ItemDroppedOutsideReturnsAndStaysDraggable(string scene, string item, float ready)
	{
		Play.Scene(scene);
		Play.Run("wait " + ready);
		// The start is read once the item is ready; a drop at (0, -1) sends it back there, and it
		// keeps its Drag so it can be dragged again.
		var at = Play.Get(item).transform.position;
		Play.Run("drag " + item + " 0 -1", "wait 3");
		Assert.Equal(at, Play.Get(item).transform.position);
		Assert.NotNull(Play.Get(item).GetComponent<Drag>());
		Assert.DoesNotContain("particles taskparticles", Play.Events);
	}

	[Fact]
	public void Potato8StampsFiveTins()
	{
		Play.Scene("Potato8");
		Play.Run("wait 3.3");
		for (int i = 0; i < 5; i++)
			Play.Run("tap machinebtn", "wait 4.5");
		for (int i = 1; i <= 5; i++)
			Assert.Equal("Vector Smart Object copy 114", Play.Get("tin" + i).GetComponent<tk2dSprite>().CurrentSprite);
		EndsInNext(9);
	}

	[Theory]
	[InlineData("Potato8", "machinebtn", "sound mixersound2")]
	[InlineData("Potato12", "part1", "sound mixersound")]
	public void ButtonTappedWhileTheBeltMovesDoesNothing(string scene, string button, string sound)
	{
		Play.Scene(scene);
		// Tapped at 1 s while the belt moves; 2 s later the scene's mixer sound still has not
		// played.
		Play.Run("wait 1", "tap " + button, "wait 2");
		Assert.DoesNotContain(sound, Play.Events);
	}

	[Fact]
	public void Potato9FifteenSealedRedPacketsWin()
	{
		Play.Scene("Potato9");
		Play.Run("tap leverbtn");
		// Polls every 0.5 s for an active red packet clone and taps it, for up to 100 rounds (50
		// s), until "text left 0" shows.
		for (int i = 0; i < 100 && !Play.Events.Contains("text left 0"); i++)
		{
			Play.Run("wait 0.5");
			if (Engine.Scene().Any(g => g.name == "redpacket(Clone)" && g.activeInHierarchy))
				Play.Run("tap redpacket(Clone)");
		}
		Assert.Equal(Enumerable.Range(0, 15).Reverse().Select(n => "text left " + n), Play.Events.Where(e => e.StartsWith("text")));
		// An orange packet clone is also made and is left untapped.
		Assert.Contains(Engine.Scene(), g => g.name == "orangepacket(Clone)");
		Assert.False(Play.Get("p2collider").GetComponent<BoxCollider2D>().enabled);
		EndsInNext(12);
	}

	[Fact]
	public void Potato9PacketTappedBeforeItIsSealedDoesNothing()
	{
		Play.Scene("Potato9");
		// Tapped at once, while gamestop is true, the orange packet is left unsealed and keeps its
		// ChipsPacket.
		Play.Run("tap leverbtn", "tap orangepacket");
		Assert.True(Potato9.gamestop);
		Assert.DoesNotContain("sound dropsound", Play.Events);
		Assert.NotNull(Play.Get("orangepacket").GetComponent<ChipsPacket>());
		// After 2.2 s the tap seals it ("sealed copy 2") with a drop sound, but no left count
		// changes.
		Play.Run("wait 2.2", "tap orangepacket");
		Assert.Equal("sealed copy 2", Play.Get("orangepacket").GetComponent<tk2dSprite>().CurrentSprite);
		Assert.Contains("sound dropsound", Play.Events);
		Assert.DoesNotContain(Play.Events, e => e.StartsWith("text left"));
	}

	[Fact]
	public void Potato9ThreeMissedRedPacketsEndInReplayThatReloads()
	{
		Play.Scene("Potato9");
		// Left alone for 12 s, three red packets are missed: lives 2, 1 and 0, three vibrations,
		// replay shown and gamestop false.
		Play.Run("tap leverbtn", "wait 12");
		Assert.Equal(new[] { "text life 2", "text life 1", "text life 0" }, Play.Events.Where(e => e.StartsWith("text")));
		Assert.Equal(3, Count("vibrate"));
		Assert.True(Play.Get("replaybtn").GetComponent<MeshRenderer>().enabled);
		Assert.False(Potato9.gamestop);
		Play.Run("tap replaybtn");
		// Replay reloads the scene: "level 11" appears a second time and the lever button is on
		// again.
		Assert.Equal(2, Count("level 11"));
		Assert.True(Play.Get("leverbtn").GetComponent<tk2dButton>().enabled);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Potato10EightPacketsIntoTheBox()
	{
		Play.Scene("Potato10");
		Play.Run("wait 4.6");
		for (int i = 1; i <= 8; i++)
			Play.Run("drag packet" + i + " box", i == 4 ? "wait 5.1" : "wait 0.5");
		Play.Run("wait 1");
		for (int i = 1; i <= 8; i++)
			Assert.True(Play.Get("boxpacket" + i).activeSelf);
		EndsInNext(11);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void Potato11ThreeBoxesCheerOnceEvenWithBox1TappedTwice(int box1Taps)
	{
		Play.Scene("Potato11");
		Play.Run("wait 12.2");
		for (int i = 0; i < box1Taps; i++)
			Play.Run("tap box1");
		Play.Run("tap box2");
		Assert.DoesNotContain("sound yee", Play.Events);
		Play.Run("tap box3", "wait 0.5");
		Assert.Equal(1, Count("sound yee"));
		EndsInNext(13);
	}

	[Fact]
	public void Potato12MachineDrivesOntoTheTruckAndTheDoorCloses()
	{
		Play.Scene("Potato12");
		// part1 is tapped at 5.3 s; 11.5 s later the box is hidden, the door is scaled to 0 and
		// the machine stands at (3.02, -1.13).
		Play.Run("wait 5.3", "tap part1", "wait 11.5");
		Assert.False(Play.Get("box").GetComponent<MeshRenderer>().enabled);
		Assert.Equal(0f, Play.Get("door").transform.localScale.x);
		Assert.Equal(new Vector3(3.02f, -1.13f, 0f), Play.Get("machine").transform.localPosition);
		EndsInNext(14);
	}
}
