/*
 * Plays the bottling scene Mineral3 and the packaging scene PackageScene from shared scripts of
 * taps, waits and drags. It checks the fills, caps, labels, bundle drops and the levels loaded.
 * The last test joins both scripts to follow Loading with counter 2 through bottling, packaging
 * and the final scene, then back home to the menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PackageTests
{
	// The bottling and packaging jobs: four fills, four caps and five labels as the belts bring the bottles; three bundles.
	static readonly string[] Bottling = { "tap machinebtn", "wait 1", "tap fillbtn", "wait 5.5", "tap fillbtn", "wait 5.5",
		"tap fillbtn", "wait 5.5", "tap fillbtn", "wait 7", "tap capbtn", "wait 3", "tap capbtn", "wait 3", "tap capbtn",
		"wait 3", "tap capbtn", "wait 4.5", "tap labelbtn", "wait 4", "tap labelbtn", "wait 4", "tap labelbtn", "wait 4",
		"tap labelbtn", "wait 4", "tap labelbtn", "wait 5.5", "tap next" };
	/// <summary>
	/// Timed from the scene load: 8.3 s pass before downbtn, then each bundle is started, dragged
	/// onto its rect and followed by 5.2 s before the next start.
	/// </summary>
	static readonly string[] Packing = { "wait 8.3", "tap downbtn", "wait 6", "tap startbtn", "wait 3", "drag bundle1 rect1",
		"wait 5.2", "tap startbtn", "wait 3", "drag bundle2 rect2", "wait 5.2", "tap startbtn", "wait 3", "drag bundle3 rect3",
		"wait 3.1", "tap next" };

	static int Count(string e) => Play.Events.Count(x => x == e);
	/// <summary>
	/// Returns the first child of bottle number bottle on belt B1, B2 or B3, which is the part the
	/// fill, cap and label checks read.
	/// </summary>
	static GameObject Layer(int belt, int bottle) => Play.Get("B" + belt).transform.GetChild(bottle).GetChild(0).gameObject;

	[Fact]
	public void BottlesAreFilledCappedAndLabelledThenNextLoadsPackaging()
	{
		Play.Scene("Mineral3");
		Play.Run(Bottling);
		// The three counts are compared as one tuple, so a failure shows all three together.
		Assert.Equal((4, 9, 3), (Count("sound watersound"), Count("sound capsound"), Count("particles taskp")));
		Assert.All(Enumerable.Range(0, 5), i => Assert.Equal(1f, Layer(1, i).GetComponent<tk2dSprite>().color.a));
		// Of belt 2's five layers, only the fifth stays hidden.
		Assert.Equal(new[] { true, true, true, true, false }, Enumerable.Range(0, 5).Select(i => Layer(2, i).GetComponent<MeshRenderer>().enabled));
		Assert.All(Enumerable.Range(0, 5), i => Assert.True(Layer(3, i).GetComponent<MeshRenderer>().enabled && Layer(3, i).transform.parent.GetComponent<MeshRenderer>().enabled));
		Assert.Equal(-14.18f, Play.Get("tk2dCamera").transform.position.y, 3);
		Assert.Equal("level 5", Play.Events.Last());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FillWithNoBottleUnderTheFillerDoesNothingAndTheBeltWaitsForTheFill()
	{
		Play.Scene("Mineral3");
		// fillbtn is tapped before machinebtn, with no bottle under the filler, so no water sound
		// plays.
		Play.Run("tap fillbtn", "tap machinebtn", "wait 1");
		Assert.Equal(0, Count("sound watersound"));
		float x = Play.Get("B1").transform.position.x;
		Play.Run("wait 3");
		// The belt stays where it was for 3 s while no fill has been made.
		Assert.Equal(x, Play.Get("B1").transform.position.x);
		// Two fill taps 0.5 s apart; in the middle of the fill, the layer's alpha lies between 0.2
		// and 0.6.
		Play.Run("tap fillbtn", "wait 0.5", "tap fillbtn");
		Assert.InRange(Layer(1, 0).GetComponent<tk2dSprite>().color.a, 0.2f, 0.6f);
		Play.Run("wait 3");
		Assert.Equal(1, Count("sound watersound"));
		Assert.Equal(1f, Layer(1, 0).GetComponent<tk2dSprite>().color.a);
		Assert.Equal(x, Play.Get("B1").transform.position.x);
		// Once the fill is done, the belt moves on within 1 more second.
		Play.Run("wait 1");
		Assert.True(Play.Get("B1").transform.position.x > x);
	}

	[Fact]
	public void ThreeBundlesDraggedIntoTheirAreasThenNextLoadsTheFinalScene()
	{
		Play.Scene("PackageScene");
		Play.Run(Packing);
		var clones = Engine.Scene().Where(g => g.name == "bottle(Clone)").ToList();
		Assert.True(clones.Count > 10);
		// The first bottle clone is placed at (0, 4, 0).
		Assert.Equal(new Vector3(0f, 4f, 0f), clones[0].transform.position);
		Assert.Contains("ad unity", Play.Events);
		Assert.Equal(2, Count("particles taskp"));
		Assert.All(new[] { "b1", "b2", "b3" }, b => Assert.True(Play.Get(b).GetComponent<MeshRenderer>().enabled));
		// After the drops, no bundle can be found by name.
		Assert.All(new[] { "bundle1", "bundle2", "bundle3" }, b => Assert.Null(GameObject.Find(b)));
		Assert.Equal("level 6", Play.Events.Last());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ABundleDroppedOutsideItsAreaReturnsAndIsNotCounted()
	{
		Play.Scene("PackageScene");
		Play.Run("wait 8.3", "tap downbtn", "wait 6", "tap startbtn", "wait 3", "drag bundle1 rect2");
		// Dropped on rect2, bundle1 goes back to (0, -15.35, 0), b1 and its arrow stay hidden and
		// no drop sound plays; a later drop on rect1 shows b1.
		Assert.Equal(new Vector3(0f, -15.35f, 0f), Play.Get("bundle1").transform.position);
		Assert.False(Play.Get("b1").GetComponent<MeshRenderer>().enabled);
		Assert.False(Play.Get("bundle1arrow").GetComponent<MeshRenderer>().enabled);
		Assert.Equal(0, Count("sound bundlesound2"));
		Play.Run("drag bundle1 rect1");
		Assert.True(Play.Get("b1").GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void LoadingWithCounterTwoPlaysBottlingPackagingAndFinalThenHome()
	{
		Play.Game();
		Engine.LoadLevel(1);
		// Setting counter 2 after loading Loading sends it on to level 4, where bottling starts.
		GameManager.Instance.frigdecounter = 2;
		Play.Run("wait 8.1");
		Play.Run(Bottling);
		Play.Run(Packing);
		Play.Run("tap home", "wait 1.1");
		// Only the level events, in order: the menu, Loading, levels 4, 5 and 6, then home back to
		// 0.
		Assert.Equal(new[] { "level 0", "level 1", "level 4", "level 5", "level 6", "level 0" }, Play.Events.Where(e => e.StartsWith("level")));
		Assert.NotNull(GameObject.Find("MainMenu"));
		Assert.Empty(Engine.Errors);
	}
}
