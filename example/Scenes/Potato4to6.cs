// Scene set-ups of the potato bag (Potato4, 7), the peeling line (Potato5, 3; its can mode at 9) and the
// slicer with the ranch (Potato6, 6).
using UnityEngine;

public static partial class Scenes
{
	[Scene(7)]
	static void Potato4()
	{
		var g = Obj("Potato4");
		var p4 = g.Add<Potato4>();
		Button("bag", g, "bagbtn", false, -6f, 0.35f);
		Button("next", g, "next", true, 10f, 0f);
		Obj("aloo");
		Particles("potatoparticals", "taskparticles");
		Sounds("potatosound", "yee");
		p4.potatoes1 = new GameObject[8];
		p4.potatoes2 = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			(p4.potatoes1[i] = Sprite("p1-" + (i + 1))).GetComponent<MeshRenderer>().enabled = false;
			(p4.potatoes2[i] = Sprite("p2-" + (i + 1))).GetComponent<MeshRenderer>().enabled = false;
		}
		foreach (var (name, y) in new[] { ("path1", -1f), ("path2", -2f) })
		{
			var path = Obj(name).Add<iTweenPath>();
			path.pathName = name;
			path.nodes.AddRange(new[] { new Vector3(-1f, y, 0f), new Vector3(3f, y, 0f) });
		}
	}

	// Potatoes in "aloo" fall onto p1collider; items ride the belt (y -1.8) to the end trigger at x -5; in the
	// can mode a slicer at x 0 knocks the items (tag items) away. The black potato (tag potato2) is "potato1".
	[Scene(3)]
	static void Potato5()
	{
		bool can = Application.loadedLevel == 9;
		var g = Obj("Potato5");
		var p5 = g.Add<Potato5>();
		Obj("text").transform.localScale = Vector3.zero;
		Obj("lines");
		Sprite("machinearrow");
		Sounds("dropsound", "mixersound", "funnysound2", "funnysound3", "yee");
		Particles("taskparticles");
		Text("left");
		Text("life");
		foreach (var heart in new[] { "heart1", "heart2", "heart3" })
			Obj(heart);
		Button("replaybtn", g, "replaybtn", false).GetComponent<MeshRenderer>().enabled = false;
		Button("next", g, "next", true, 10f, 0f);
		p5.potatoesparticals = Obj("potatoesparticals");
		p5.peelparticals = Obj("peelparticals");
		p5.sliceparticals = Obj("sliceparticals").Off();
		(p5.wheel1 = Obj("wheel1")).Add<AutoMoveAndRotate>().enabled = false;
		(p5.wheel2 = Obj("wheel2")).Add<AutoMoveAndRotate>().enabled = false;
		(p5.gear1 = Obj("gear1")).SetActive(!can);
		(p5.gear2 = Obj("gear2")).SetActive(can);
		p5.aloo = Obj("aloo").Off();
		for (int i = 0; i < 18; i++)
		{
			var potato = Obj("falling", 4f, 2f + 1.5f * i, p5.aloo);
			potato.Add<BoxCollider2D>();
			potato.Add<Rigidbody2D>();
			potato.Add<MachinePotato1>();
		}
		Obj("p1collider", 4f, 1f).Add<BoxCollider2D>().size = new Vector2(2f, 0.5f);
		StillTrigger("end", -5f, -1.8f).Add<MachinePotato1>();
		if (can)
			StillTrigger("slicer", 0f, -1.8f).Add<Slicesm>();
		foreach (var name in "garbage1 garbage2 garbage3 garbage4 garbage5 garbage6 potato1 potato2 potato4".Split(' '))
		{
			var item = Engine.Prefab(name);
			item.tag = name == "potato1" ? "potato2" : "items";
			item.transform.position = new Vector3(4f, -1.8f, 0f);
			item.Add<BoxCollider2D>();
			item.Add<MachinePotato2>();
			item.Add<MachineBlackPotato>();
			Engine.Resource(name, item);
		}
	}

	// A still trigger box with a body of its own (gravity off), so that bodiless boxes touch it.
	static GameObject StillTrigger(string name, float x, float y)
	{
		var g = Obj(name, x, y);
		g.Add<BoxCollider2D>().isTrigger = true;
		g.Add<Rigidbody2D>().gravityScale = 0f;
		return g;
	}

	// Packets ride through the slicer's sheet collider (x 2); ranch is dragged into rect.
	[Scene(6)]
	static void Potato6()
	{
		var g = Obj("Potato6");
		var p6 = g.Add<Potato6>();
		Camera();
		Sounds("mousedown", "mouseup", "mixersound", "brokenmachine", "pause", "ranchsound", "blade", "yee");
		Particles("taskparticles", "pepperparticals");
		Unlit("machinearrow");
		Button("machinebtn", g, "machinebtn", false);
		Button("next", g, "next", true, 10f, 0f);
		Obj("part1").Add<AutoMoveAndRotate>().enabled = false;
		Obj("part2").Add<AutoMoveAndRotate>().enabled = false;
		Sprite("yellow").Add<BlinkEffect>().enabled = false;
		foreach (var name in new[] { "machine", "nut", "pepperspoon", "pepperlayer" })
			Obj(name);
		p6.smoke = Obj("smoke").Off();
		p6.board = Obj("board").Off();
		p6.Gear1 = Obj("Gear1").Off();
		p6.Gear2 = Obj("Gear2");
		p6.sheetcollider = StillTrigger("sheetcollider", 2f, 0f).Off();
		p6.sheetcollider.Add<PotatoCollision>();
		var packets = Obj("Packets", -5.1f, 0f);
		for (int i = 0; i < 4; i++)
		{
			var packet = Sprite("packet" + (i + 1), -1.5f * i, 0f, packets);
			packet.tag = "items";
			packet.Add<BoxCollider2D>();
		}
		Sprite("ranch", 8.21f, 1.09f).tag = "items";
		Sprite("toolarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		Sprite("rect", 0.8f, -1.2f).transform.localScale = new Vector3(2f, 2f, 1f);
	}
}
