// Scene set-ups of the potato scenes played alone: Potato1 (2, the picker), Potato2 (3, the truck) and Potato3 (5,
// the machine). Positions: the dragged things sit apart from each other, their targets at the player's drag ends.
using UnityEngine;

public static partial class Scenes
{
	[Scene(2)]
	static void Potato1()
	{
		var potato1 = Obj("Potato1").Add<Potato1>();
		var picker = Obj("picker", 8.21f, -0.28f);
		picker.Add<Rigidbody2D>().gravityScale = 0f;
		Trigger1to3("cold", 0f, 0f, picker, 0.5f, true).Add<PotatoCollision>();
		potato1.pickerpotato = Sprite("pickerpotato", -1.4155f, -0.75f, picker);
		potato1.pickerpotato.Add<BoxCollider2D>();
		potato1.pickerpotato.tag = "items";
		potato1.pickerpotato.Off();
		Trigger1to3("frontlayer", -2f, -1f, null, 2f, false).Add<PotatoCollision2>();
		for (int i = 1; i <= 7; i++)
		{
			var pile = Obj("pile" + i, 2.26f, 0.5f + i);
			pile.Add<BoxCollider2D>();
			pile.tag = "items";
		}
		potato1.potatos = Hidden1to3("potato", 7, null);
		Sprite("pickerarrow");
		Faded1to3("pickerarrow2");
		Sounds("dropsound", "dropsound2");
		Common1to3(potato1.gameObject);
	}

	[Scene(3)]
	static void Potato2()
	{
		var potato2 = Obj("Potato2").Add<Potato2>();
		var truck = Trigger1to3("trucksack", 3f, 0f, null, 2f, true);
		truck.Add<Rigidbody2D>().gravityScale = 0f;
		truck.Add<PotatoCollision>();
		potato2.sack = Hidden1to3("loaded", 6, truck);
		Sacks1to3(false);
		Faded1to3("truckarrow");
		Sounds("dropsound2");
		Common1to3(potato2.gameObject);
	}

	[Scene(5)]
	static void Potato3()
	{
		var potato3 = Obj("Potato3").Add<Potato3>();
		var machine = Obj("machine", 8f, 0f);
		Trigger1to3("part3", 0f, 1f, machine, 1.5f, true).Add<PotatoCollision>();
		Obj("part4", 0f, 0f, machine);
		Trigger1to3("sacklayer", 0f, -1f, machine, 1.5f, false).Add<PotatoCollision2>();
		// The sack shown in the machine lies in sacklayer: shown, it meets it at once.
		potato3.machinesack = Obj("machinesack", 0f, -1f, machine);
		potato3.machinesack.Add<BoxCollider2D>();
		potato3.machinesack.Add<Rigidbody2D>().gravityScale = 0f;
		potato3.machinesack.tag = "items";
		potato3.machinesack.Off();
		potato3.sacks = Hidden1to3("loaded", 6, machine);
		potato3.sacks2 = Sacks1to3(true);
		for (int i = 1; i < 6; i++)
			potato3.sacks2[i].GetComponent<BoxCollider2D>().enabled = false;
		potato3.sacks2[0].Add<ScaleBtnEffect>();
		potato3.joystick = Obj("joystick");
		potato3.joystick.Add<Canvas>().enabled = false;
		Faded1to3("machinearrow");
		Sounds("funnysound", "funnysound2");
		Common1to3(potato3.gameObject);
	}

	// A square trigger box, on or off.
	static GameObject Trigger1to3(string name, float x, float y, GameObject parent, float size, bool on)
	{
		var g = Obj(name, x, y, parent);
		var box = g.Add<BoxCollider2D>();
		box.isTrigger = true;
		box.size = new Vector2(size, size);
		box.enabled = on;
		return g;
	}

	// NAME1..NAMEn, hidden until the scripts show them.
	static GameObject[] Hidden1to3(string name, int n, GameObject parent)
	{
		var all = new GameObject[n];
		for (int i = 0; i < n; i++)
			all[i] = Sprite(name + (i + 1), 0f, 0f, parent).Off();
		return all;
	}

	static void Faded1to3(string name) => Sprite(name).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

	// Six sacks to drag (sack1-6, tagged items) in a column on the left.
	static GameObject[] Sacks1to3(bool bodies)
	{
		var sacks = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			sacks[i] = Sprite("sack" + (i + 1), -4f, i - 2.5f);
			sacks[i].tag = "items";
			sacks[i].Add<Drag>();
			if (bodies)
				sacks[i].Add<Rigidbody2D>().gravityScale = 0f;
		}
		return sacks;
	}

	// The camera and sounds Drag uses, the cheer, and next out of view until the task is done.
	static void Common1to3(GameObject script)
	{
		Camera();
		Sounds("mousedown", "mouseup");
		Cheer(script);
	}
}
