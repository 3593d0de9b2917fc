// Scene set-ups of the truck story (Story1) and the arrow-button maze (MiniGame, PlayerMove), each played
// alone at index 2.
using UnityEngine;

public static partial class Scenes
{
	[Scene(2)]
	static void Story1()
	{
		Obj("Story1").Add<Story1>().smoke = Obj("smoke").Off();
		Obj("mainbg");
		Obj("factory").transform.localScale = Vector3.zero;
		var truck = Obj("player");
		foreach (var tyre in new[] { "playertire1", "playertire2", "trailtyre1", "trailtyre2" })
			Obj(tyre, 0f, 0f, truck).Add<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3(0f, 0f, -360f);
		Sounds("brakesound", "trucksound", "carsound");
	}

	// The player starts at (0, 0); final is up and right of it, the wall to its left, the arrows and home below.
	[Scene(2)]
	static void MiniGame()
	{
		var player = Obj("player");
		player.Add<BoxCollider2D>();
		player.Add<Rigidbody2D>().gravityScale = 0f;
		player.Add<PlayerMove>();
		Obj("final", 5f, 4.22f).Add<BoxCollider2D>().isTrigger = true;
		Obj("wall", -3f, 0f).Add<BoxCollider2D>();
		var control = Obj("control");
		foreach (var (name, x, y) in new[] { ("up", 6f, -3f), ("down", 6f, -5f), ("left", 4f, -4f), ("right", 8f, -4f) })
		{
			var arrow = Obj(name, x, y, control);
			arrow.Add<BoxCollider2D>();
			arrow.Add<MiniGame>();
		}
		GameObject.Find("left").Add<LeftArrowEffect>();
		GameObject.Find("right").Add<ArrowEffect>();
		Button("home", player, "home", true, -6f, -4f).Add<ButtonEffect>();
		Sounds("walk", "tada");
		Particles("taskp");
		Obj("light").Add<MeshRenderer>().enabled = false;
		Obj("find").Add<MeshRenderer>();
	}
}
