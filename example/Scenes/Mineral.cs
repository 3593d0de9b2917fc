// Scene set-ups of the water game's Mineral1 (2) and Mineral2 (3) scenes. The flow dots are prefabs cloned on
// paths from x -8 to x 8, then down to the "dotcold" at (8, -20) that ends them; Mineral2's path2 crosses the
// piano keys at y -20.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	[Scene(2)]
	static void Mineral1()
	{
		var m = Obj("Mineral1");
		var script = m.Add<Mineral1>();
		Camera();
		Button("motor", m, "motorbtn");
		Sprite("motorarrow");
		foreach (var name in new[] { "motor2", "pipelight", "bowlglow" })
			Unlit(name);
		Unlit("water").Add<tk2dSpriteAnimator>();
		Obj("fire").Add<SpriteRenderer>().enabled = false;
		Obj("waterlayer").transform.localScale = new Vector3(1f, 0f, 1f);
		Sounds("motorsound", "watersound", "funsound2", "showersound", "bubblesound", "finalsound");
		Particles("waterp", "bubblep", "bubblep2", "bubblep3", "smoke", "taskp");
		foreach (int n in new[] { 1, 3, 2 })
			MineralWheel(m, n);
		Button("next", m, "next", false, 6f, 0f);
		script.dot1 = MineralFlow<DotCollision>(1, -5f);
		script.dot2 = MineralFlow<DotCollision>(2, -10f);
		script.dot3 = MineralFlow<DotCollision>(3, -15f);
		MineralCold();
	}

	[Scene(3)]
	static void Mineral2()
	{
		var m = Obj("Mineral2");
		var script = m.Add<Mineral2>();
		Camera();
		foreach (var name in new[] { "coolbtn", "downbtn" })
			Button(name, m, name, false).GetComponent<MeshRenderer>().enabled = false;
		foreach (int n in new[] { 2, 1 })
			MineralWheel(m, n);
		Button("next", m, "next", false, 6f, 0f);
		Unlit("pipeglow");
		Unlit("waterglow");
		Obj("waterlayer").transform.localScale = new Vector3(1f, 0f, 1f);
		Sounds("machinesound", "funsound2", "watersound", "finalsound", "click", "joy");
		Particles("pipep", "waterp", "taskp", "sur");
		for (int i = 1; i <= 5; i++)
		{
			var p = Sprite("p" + i);
			p.Add<BoxCollider2D>();
			p.Add<PipeTap>();
			var pipe = Obj("pipe" + i);
			pipe.transform.localScale = Vector3.zero;
			Sprite("light", 0f, 0f, pipe);
		}
		var canvas = Obj("Canvas");
		canvas.Add<Canvas>().enabled = false;
		script.pianoKeys = Enumerable.Range(1, 5).Select(i =>
		{
			var key = Obj("key" + i, 0f, 0f, Unlit("piano" + i, 2f * i - 6f, -20f));
			key.tag = "piano";
			key.Add<BoxCollider2D>();
			key.Add<AudioSource>();
			key.Add<PianoTap>();
			Button("keybtn" + i, key, "PianoBeatCanvas").transform.parent = canvas.transform;
			return key;
		}).ToArray();
		script.dot1 = MineralFlow<DotCollision>(1, -5f);
		script.dot2 = MineralFlow<SinglePianoBeat>(2, -20f);
		script.dot4 = MineralFlow<DotCollision>(4, -10f);
		MineralDot<SinglePianoBeat>(Obj("dot3"), -20f);
		MineralCold();
	}

	// A wheel button (off), its arrow and its glow (hidden, not turning yet); wheel 1's arrow and glow have no number.
	static void MineralWheel(GameObject target, int n)
	{
		string s = n == 1 ? "" : n.ToString();
		Button("wheel" + n, target, "wheel" + n + "btn", false);
		Unlit("wheelarrow" + s);
		var turn = Unlit("wheelglow" + s).Add<AutoMoveAndRotate>();
		turn.enabled = false;
		turn.rotateDegreesPerSecond.value = new Vector3(0f, 0f, -180f);
	}

	// Path N from (-8, y) to (8, y) and down to the dotcold, and the prefab dotN at its start.
	static GameObject MineralFlow<T>(int n, float y) where T : Component
	{
		var path = Obj("path" + n).Add<iTweenPath>();
		path.pathName = "path" + n;
		path.nodes.Add(new Vector3(8f, y, 0f));
		path.nodes.Add(new Vector3(8f, -20f, 0f));
		return MineralDot<T>(Engine.Prefab("dot" + n), y);
	}

	static void MineralCold()
	{
		var cold = Obj("dotcold", 8f, -20f);
		cold.tag = "dotcold";
		cold.Add<BoxCollider2D>();
	}

	static GameObject MineralDot<T>(GameObject dot, float y) where T : Component
	{
		dot.transform.localPosition = new Vector3(-8f, y, 0f);
		dot.Add<BoxCollider2D>().isTrigger = true;
		dot.Add<Rigidbody2D>().gravityScale = 0f;
		dot.Add<T>();
		return dot;
	}
}
