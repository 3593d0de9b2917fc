// Scene set-ups of the chips factory's Potato10 (10: packets into the box), Potato11 (12: three boxes)
// and Potato12 (13: the machine onto the truck).
using UnityEngine;

public static partial class Scenes
{
	// Packets stops at x 17.32, then 13.02: packets 1-4, then 5-8, wait on the belt right of the box.
	[Scene(10)]
	static void Potato10()
	{
		Camera();
		Sounds("mousedown", "mouseup", "mixersound", "funnysound");
		var p = Obj("Potato10");
		var s = p.Add<Potato10>();
		s.gear1 = Obj("gear1");
		s.gear2 = Obj("gear2").Off();
		var packets = Obj("Packets", 21.62f, 1.5f);
		s.packets1 = new GameObject[8];
		s.packets2 = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			s.packets1[i] = Sprite("packet" + (i + 1), (i < 4 ? -17.32f : -13.02f) + 1.2f * (i % 4), 0f, packets);
			s.packets1[i].tag = "items";
			s.packets2[i] = Sprite("boxpacket" + (i + 1)).Off();
		}
		var box = ChipsTrigger(Obj("box", -2.58f, -1.5f));
		box.Add<Rigidbody2D>().gravityScale = 0f;
		box.Add<PotatoCollision>();
		Sprite("boxarrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		Cheer(p);
	}

	[Scene(12)]
	static void Potato11()
	{
		Sounds("mixersound");
		var p = Obj("Potato11");
		p.Add<Potato11>();
		for (int i = 1; i <= 3; i++)
			Button("box" + i, p, i == 1 ? "boxbtn" : "boxbtn" + i, false);
		Cheer(p);
	}

	[Scene(13)]
	static void Potato12()
	{
		Sounds("trucksound", "mixersound");
		var p = Obj("Potato12");
		p.Add<Potato12>();
		Obj("bg");
		ChipsTurner("tire1", true);
		ChipsTurner("tire2", true);
		Unlit("machinearrow");
		Button("part1", p, "machinePart1btn", false);
		Obj("machine");
		Sprite("box");
		Obj("door");
		Cheer(p);
	}
}
