// Scene set-ups of the water game's bottling (4, Mineral3) and packaging (5, PackageScene) scenes.
using UnityEngine;

public static partial class Scenes
{
	[Scene(4)]
	static void Mineral3()
	{
		var m3 = Obj("Mineral3");
		m3.Add<Mineral3>();
		Camera();
		Sounds("machinesound", "watersound", "machinesound2", "capsound", "finalsound");
		Particles("waterp", "taskp");
		foreach (var name in new[] { "machine", "capmachine", "m2", "dcap", "dlabel" })
			Sprite(name);
		foreach (var name in new[] { "machinearrow", "fillarrow", "caparrow", "labelarrow", "label", "labelbottle" })
			Unlit(name);
		// All four task buttons and next start disabled, and next sits at x 6.
		Button("machinebtn", m3, "machinebtn", false);
		Button("fillbtn", m3, "fillbtn", false);
		Button("capbtn", m3, "capbtn", false);
		Button("labelbtn", m3, "LabelBtn", false);
		Button("next", m3, "next", false, 6f);
		// Each belt carries five bottles at the places BottleCollide snaps them to; B2 runs the other way.
		float[] right = { 0.28f, -1.344f, -3.068f, -4.65f, -6.16f }, left = { -0.067f, 1.369f, 2.876f, 4.433f, 5f };
		// The belts B1, B2 and B3 sit at y -5.19, -10.26 and -16.1.
		float[] leftY = { -1.22f, -0.96f, -0.66f, -0.35f, -1.22f }, beltY = { -5.19f, -10.26f, -16.1f };
		for (int b = 0; b < 3; b++)
		{
			var belt = Obj("B" + (b + 1), 0f, beltY[b]);
			// The triggers work out to "cold" at (1.5, -5.19), "cold2" at (-1.5, -11.06) and
			// "cold3" at (1.5, -16.1). B2's trigger is on the opposite side and 0.8 lower than its
			// belt.
			var cold = Obj(b == 0 ? "cold" : "cold" + (b + 1), b == 1 ? -1.5f : 1.5f, beltY[b] - (b == 1 ? 0.8f : 0f));
			cold.Add<BottleCollide>();
			var box = cold.Add<BoxCollider2D>();
			box.isTrigger = true;
			// Each trigger is a thin box, 0.1 wide and 1 tall.
			box.size = new Vector2(0.1f, 1f);
			cold.Add<Rigidbody2D>().gravityScale = 0f;
			for (int i = 0; i < 5; i++)
			{
				// On B2 the bottles take left and leftY, for example bottle1 at local (-0.067,
				// -1.22). On B1 and B3 they take right at local y 0.
				var bottle = Sprite("bottle" + (i + 1), b == 1 ? left[i] : right[i], b == 1 ? leftY[i] : 0f, belt);
				// Bottles are tagged by belt, from b1 to b3.
				bottle.tag = "b" + (b + 1);
				bottle.Add<BoxCollider2D>();
				var layer = Sprite("layer", 0f, 0f, bottle);
				// On B1 the layer is fully transparent through its colour. On B2 and B3 its
				// renderer is turned off instead.
				if (b == 0)
					layer.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				else
					layer.GetComponent<MeshRenderer>().enabled = false;
			}
		}
	}

	[Scene(5)]
	static void PackageScene()
	{
		var package = Obj("PackageScene");
		package.Add<PackageScene>().bottle1 = Engine.Prefab("bottle");
		Camera();
		Sounds("machinesound", "machinesound2", "bundlesound", "bundlesound2", "finalsound", "mousedown", "mouseup");
		Particles("taskp");
		var path = Obj("path1").Add<iTweenPath>();
		path.pathName = "path1";
		// path1 runs from (-6, 4) to (0, 4), and bottle2 sits just above its end at (-0.008,
		// 4.15).
		path.nodes.AddRange(new[] { new Vector3(-6f, 4f, 0f), new Vector3(0f, 4f, 0f) });
		Sprite("bottle2", -0.008f, 4.15f);
		Sprite("machine", 0f, -11f);
		Button("downbtn", package, "downbtn", false);
		Button("startbtn", package, "startbtn", false);
		Button("next", package, "next", false, 6f);
		foreach (var name in new[] { "downarrow", "startarrow", "bundle1arrow", "bundle2arrow", "bundle3arrow", "b1", "b2", "b3" })
			Unlit(name);
		// The bundles drop from the machine to y -15.35; the areas wait below them, side by side.
		for (int i = 1; i <= 3; i++)
		{
			Sprite("bundle" + i, 0f, -12f);
			// The areas work out to rect1, rect2 and rect3 at x -4, 0 and 4, all at y -18 and at
			// double size.
			Sprite("rect" + i, 4f * i - 8f, -18f).transform.localScale = new Vector3(2f, 2f, 1f);
		}
	}
}
