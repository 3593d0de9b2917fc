// Scene set-ups of the chips factory's Potato7 (4: stove, crusher, oil and vessel), Potato8 (8: the tin tagger)
// and Potato9 (11: sealed packets to tap), and the small builders the Potato7-12 set-ups share.
using UnityEngine;

public static partial class Scenes
{
	[Scene(4)]
	static void Potato7()
	{
		Camera();
		Sounds("mousedown", "mouseup", "crushsound", "machinesound");
		var p = Obj("Potato7");
		var s = p.Add<Potato7>();
		Sprite("lighter", -8f, 0.72f);
		Sprite("lighterarrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		Sprite("rect", 4f, -2f);
		// These objects start inactive, so Potato7 has to switch them on itself.
		s.lite = Obj("lite").Off();
		s.stovefire = Obj("stovefire").Off();
		s.containerparticals = Obj("containerparticals").Off();
		s.smoke = Obj("smoke").Off();
		s.mask = Obj("mask").Off();
		s.lava = Obj("lava").Off();
		s.lava2 = Obj("lava2").Off();
		Button("on", p, "containerbtn", false);
		Button("wheelbtn", p, "wheelbtn", false);
		// Of the four buttons, only on1 (machinebtn) starts enabled.
		Button("on1", p, "machinebtn");
		Button("vessel", p, "vesselbtn", false);
		foreach (var name in new[] { "containerbtnarrow", "off", "wheelarrow", "off1", "vesselarrow" })
			Unlit(name);
		Sprite("machinearrow");
		// Each turner starts disabled, with -100 degrees about z per second.
		foreach (var name in new[] { "part11", "part22", "part1", "gear1", "gear2" })
			ChipsTurner(name, false);
		foreach (var name in new[] { "lines", "layeroil2", "machine", "chipslayer" })
			Obj(name);
		Cheer(p);
	}

	[Scene(8)]
	static void Potato8()
	{
		Sounds("mixersound", "mixersound2");
		var p = Obj("Potato8");
		var s = p.Add<Potato8>();
		s.gear1 = Obj("gear1");
		s.gear2 = Obj("gear2").Off();
		var packets = Obj("Packets");
		// The five tins sit as children of Packets, all at its origin.
		s.tins = new GameObject[5];
		for (int i = 0; i < 5; i++)
			s.tins[i] = Sprite("tin" + (i + 1), 0f, 0f, packets);
		Obj("tagger", 0f, 1.07f);
		Button("machinebtn", p, "machinebtn", false);
		Unlit("machinearrow");
		Cheer(p);
	}

	// Packets start at path1's left end; the spawner (p2collider), the sealer and the end sit on it in that order.
	[Scene(11)]
	static void Potato9()
	{
		Sounds("mixersound", "dropsound", "funnysound3");
		var p = Obj("Potato9");
		var s = p.Add<Potato9>();
		s.gear1 = Obj("gear1");
		s.gear2 = Obj("gear2").Off();
		Button("leverbtn", p, "leverbtn");
		Sprite("machinearrow");
		ChipsTurner("part1", false);
		var path = Obj("path1").Add<iTweenPath>();
		path.pathName = "path1";
		// path1 runs from (-6, 1) to (6, 1), which is the same line every packet and trigger below
		// sits on.
		path.nodes.AddRange(new[] { new Vector3(-6f, 1f, 0f), new Vector3(6f, 1f, 0f) });
		// The scene's own packet starts inactive. Two prefabs, one per kind, are built the same
		// way and handed to Engine.Resource under their kind names.
		s.chipsPacket = ChipsPacket(Obj("orangepacket"), "orangepacket").Off();
		foreach (var kind in new[] { "redpacket", "orangepacket" })
			Engine.Resource(kind, ChipsPacket(Engine.Prefab(kind), kind));
		// A packet starting at x -6 meets p2collider at -4, then the sealer at 0, then the end at
		// 6.
		ChipsTrigger(Obj("p2collider", -4f, 1f)).Add<ChipsPacket3>();
		ChipsTrigger(Obj("sealer", 0f, 1f)).Add<MachinePotato1>();
		ChipsTrigger(Obj("end", 6f, 1f)).Add<ChipsPacket4>();
		Text("left");
		Text("life");
		// replaybtn starts with both its button and its renderer off.
		Button("replaybtn", p, "replaybtn", false).GetComponent<MeshRenderer>().enabled = false;
		Cheer(p);
	}

	/// <summary>
	/// The tag is the packet's kind, for example "redpacket". The packet is placed at the start of
	/// path1, and its Rigidbody2D has gravity turned off.
	/// </summary>
	static GameObject ChipsPacket(GameObject g, string tag)
	{
		g.tag = tag;
		g.transform.localPosition = new Vector3(-6f, 1f, 0f);
		g.Add<MeshRenderer>();
		g.Add<tk2dSprite>();
		g.Add<BoxCollider2D>();
		g.Add<Rigidbody2D>().gravityScale = 0f;
		g.Add<ChipsPacket>();
		return g;
	}

	/// <summary>
	/// Only a trigger collider is added. Unlike StillTrigger, this gives the object no Rigidbody2D.
	/// </summary>
	static GameObject ChipsTrigger(GameObject g)
	{
		g.Add<BoxCollider2D>().isTrigger = true;
		return g;
	}

	static AutoMoveAndRotate ChipsTurner(string name, bool on)
	{
		var turner = Obj(name).Add<AutoMoveAndRotate>();
		turner.enabled = on;
		// AutoMoveAndRotate.Update multiplies this value by Engine.Step, so each update turns the
		// object by -100 × Step degrees.
		turner.rotateDegreesPerSecond.value = new Vector3(0f, 0f, -100f);
		return turner;
	}
}
