// Scene set-ups of the water game's menu (0), loading (1) and final (6) scenes.
using UnityEngine;

public static partial class Scenes
{
	[Scene(0)]
	static void MainMenu()
	{
		var menu = Obj("MainMenu");
		menu.Add<MainMenu>();
		var music = Obj("music");
		music.Add<AudioSource>();
		music.Add<BgSoundController>();
		Sprite("text1", 0f, 5f);
		// playbtn and startbtn share the playBTN message but start disabled, so only rate takes a
		// press right away.
		Button("playbtn", menu, "playBTN", false, -0.14f, 1.44f);
		Button("rate", menu, "ratebtn", true, -2.03f, 1.98f);
		Button("startbtn", menu, "playBTN", false);
		Sprite("more");
		Sounds("bouncesound", "bouncesound1", "bouncesound2", "bell2");
		// There are 24 boxes in all: box1, then box1 (1) to box1 (23), each starting at zero
		// scale.
		for (int i = 0; i < 24; i++)
			Obj(i == 0 ? "box1" : "box1 (" + i + ")").transform.localScale = Vector3.zero;
	}

	[Scene(1)]
	static void Loading()
	{
		Obj("Loading").Add<Loading>();
		Sprite("anim");
		foreach (var dot in new[] { "dot1", "dot2", "dot3" })
			Sprite(dot).transform.localScale = Vector3.zero;
	}

	[Scene(6)]
	static void FinalScene()
	{
		var final = Obj("FinalScene");
		final.Add<FinalScene>();
		// All three buttons start enabled, sit 2 apart along y 0, and each sends its own message
		// to FinalScene.
		Button("replay", final, "replay", true, -2f, 0f);
		Button("rate", final, "rate", true, 0f, 0f);
		Button("home", final, "home", true, 2f, 0f);
	}
}
