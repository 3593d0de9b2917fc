/*
 * Plays Potato4 to Potato6. It checks potatoes poured along two paths, the tap-to-sort line of
 * Potato5 with its count and lives, and Potato6's machine, packets and ranch. NextInView checks
 * next by local position, then taps it and expects the given level as the last event.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Potato4to6Tests
{
	static bool Shown(string name) => Play.Get(name).GetComponent<MeshRenderer>().enabled;

	static void NextInView(string level)
	{
		Assert.Equal(new Vector3(3.52f, -2.63f, 0f), Play.Get("next").transform.localPosition);
		Play.Run("tap next");
		Assert.Equal(level, Play.Events.Last());
	}

	[Fact]
	public void BagPoursPotatoesThatFollowBothPaths()
	{
		Play.Scene("Potato4");
		// After 25 s each of the eight potatoes has left path 1 and shows on path 2, with p2-8 at
		// (3, -2, 0).
		Play.Run("wait 2", "tap bag", "wait 25");
		Assert.True(Enumerable.Range(1, 8).All(i => !Shown("p1-" + i) && Shown("p2-" + i)));
		Assert.Equal(new Vector3(3f, -2f, 0f), Play.Get("p2-8").transform.position);
		Assert.Equal(8f, Play.Get("bag").transform.position.x);
		Assert.Equal(2, Play.Events.Count(e => e == "particles taskparticles"));
		Assert.Empty(Engine.Errors);
		NextInView("level 8");
	}

	[Fact]
	public void BagTappedBeforeItArrivesDoesNothing()
	{
		Play.Scene("Potato4");
		// The bag is tapped at once, before it arrives: no pour sound plays, and after 5 s it
		// stands at x 1.282339.
		Play.Run("tap bag", "wait 5");
		Assert.DoesNotContain("sound potatosound", Play.Events);
		Assert.Equal(1.282339f, Play.Get("bag").transform.position.x, 4);
	}

	[Fact]
	public void FifteenBlackPotatoesTappedWinTheLine()
	{
		Play.Scene("Potato5");
		// At 4.6 s aloo shows but nothing has been cloned yet; the clones are tapped after 7 s.
		Play.Run("wait 4.6");
		Assert.True(Play.Get("aloo").activeSelf);
		Assert.Equal(0, Engine.Scene().Count(g => g.name.EndsWith("(Clone)")));
		Play.Run("wait 2.4");
		for (int i = 0; i < 15; i++)
			Play.Run("tap potato1(Clone)");
		// The count text runs from 14 down to 0, one line per tap, because reversing Range(0, 15)
		// gives 14 to 0.
		Assert.Equal(Enumerable.Range(0, 15).Reverse().Select(n => "text left " + n), Play.Events.Where(e => e.StartsWith("text")));
		Assert.Contains("particles taskparticles", Play.Events);
		Assert.Empty(Engine.Errors);
		NextInView("level 4");
	}

	[Fact]
	public void ThreeWrongTapsOfferAReplayThatReloads()
	{
		Play.Scene("Potato5");
		Play.Run("wait 7");
		// Takes the first object tagged items that has a MachineBlackPotato.
		string item = Engine.Scene().First(g => g.tag == "items" && g.GetComponent<MachineBlackPotato>() != null).name;
		for (int i = 0; i < 4; i++)
			Play.Run("tap " + item);
		// Four taps on that item give three life lines, 2 down to 0.
		Assert.Equal(new[] { "text life 2", "text life 1", "text life 0" }, Play.Events.Where(e => e.StartsWith("text")));
		Assert.Contains("vibrate", Play.Events);
		Assert.True(Shown("replaybtn"));
		Play.Run("tap replaybtn");
		// Replay reloads the scene, so "level 3" appears a second time.
		Assert.Equal(2, Play.Events.Count(e => e == "level 3"));
		Assert.False(Shown("replaybtn"));
	}

	[Fact]
	public void CanModeKnocksItemsAwayAndEscapedBlackPotatoesTakeLives()
	{
		// Starts Potato5 with index 9 and no taps. In 16 s there are 18 funnysound2 events, no
		// items are left and three lives are lost.
		Play.Scene("Potato5", 9);
		Play.Run("wait 16");
		Assert.True(Play.Get("gear1").activeSelf);
		Assert.True(Shown("machinearrow"));
		Assert.Equal(18, Play.Events.Count(e => e == "sound funnysound2"));
		Assert.DoesNotContain(Engine.Scene(), g => g.tag == "items");
		Assert.Equal(new[] { "text life 2", "text life 1", "text life 0" }, Play.Events.Where(e => e.StartsWith("text")));
		Assert.True(Shown("replaybtn"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SlicedPacketsThenRanchThenSecondRun()
	{
		Play.Scene("Potato6");
		Play.Run("tap machinebtn", "wait 4.1");
		Assert.True(Play.Get("smoke").activeSelf);
		Play.Run("wait 13");
		// All four packets end on the "spiral can" sprite, read through CurrentSprite.
		Assert.True(Enumerable.Range(1, 4).All(i => Play.Get("packet" + i).GetComponent<tk2dSprite>().CurrentSprite == "spiral can"));
		Play.Run("drag ranch rect", "wait 7");
		// After the ranch drop and 7 s, the nut's z rotation reads 1500.
		Assert.Equal(1500f, Play.Get("nut").transform.localRotation.eulerAngles.z, 1);
		Assert.Equal(1, Play.Events.Count(e => e == "particles taskparticles"));
		// A second machinebtn tap runs the machine again and brings a second taskparticles.
		Play.Run("tap machinebtn", "wait 4");
		Assert.Equal(2, Play.Events.Count(e => e == "particles taskparticles"));
		Assert.Empty(Engine.Errors);
		NextInView("level 7");
	}

	[Fact]
	public void RanchDroppedOutsideRectReturns()
	{
		Play.Scene("Potato6");
		// Dropped at (5, 3), outside rect, the ranch goes back to (-4.28, 1.09, 0) with no sound;
		// dropped on rect, it sounds within 1 s.
		Play.Run("tap machinebtn", "wait 17", "drag ranch 5 3");
		Assert.Equal(new Vector3(-4.28f, 1.09f, 0f), Play.Get("ranch").transform.position);
		Assert.DoesNotContain("sound ranchsound", Play.Events);
		Play.Run("drag ranch rect", "wait 1");
		Assert.Contains("sound ranchsound", Play.Events);
	}
}
