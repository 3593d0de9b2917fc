// What the player's scene set-ups share: the scene attribute (the build index a scene's scripts check when it
// is played alone) and small builders for blank placeholder objects.
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Method)]
public sealed class SceneAttribute : Attribute
{
	public int Index { get; }

	public SceneAttribute(int index) { Index = index; }
}

public static partial class Scenes
{
	// A blank object at a local position, under a parent if one is given.
	static GameObject Obj(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0f);
		return g;
	}

	static T Add<T>(this GameObject g) where T : Component => g.AddComponent<T>();

	// A sprite: a renderer and a tk2dSprite.
	static GameObject Sprite(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		var g = Obj(name, x, y, parent);
		g.Add<MeshRenderer>();
		g.Add<tk2dSprite>();
		return g;
	}

	// A sprite that a script lights later: its renderer starts off.
	static GameObject Unlit(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		var g = Sprite(name, x, y, parent);
		g.GetComponent<MeshRenderer>().enabled = false;
		return g;
	}

	// A sprite with a collider and a tk2dButton that sends its message to the target.
	static GameObject Button(string name, GameObject target, string message, bool on = true, float x = 0f, float y = 0f)
	{
		var g = Sprite(name, x, y);
		g.Add<BoxCollider2D>();
		var button = g.Add<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = on;
		return g;
	}

	static void Sounds(params string[] names)
	{
		foreach (var name in names)
			Obj(name).Add<AudioSource>();
	}

	static void Particles(params string[] names)
	{
		foreach (var name in names)
			Obj(name).Add<ParticleSystem>();
	}

	static GameObject Text(string name, float x = 0f, float y = 0f)
	{
		var g = Obj(name, x, y);
		g.Add<tk2dTextMesh>();
		return g;
	}

	// The camera that Drag converts the mouse with; scripts move it by the name "tk2dCamera".
	static GameObject Camera()
	{
		var g = Obj("tk2dCamera");
		g.Add<Camera>();
		return g;
	}

	// The cheer (taskparticles, yee) and the next button, out of view until a script moves it in.
	static void Cheer(GameObject script)
	{
		Button("next", script, "next", true, 3.52f, -8f);
		Particles("taskparticles");
		Sounds("yee");
	}

	static GameObject Off(this GameObject g)
	{
		g.SetActive(false);
		return g;
	}
}
