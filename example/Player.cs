// The player's commands: tap, hold, drag, wait and show, played on the engine stand-in's frame loop.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// The array index is the build index that Start() gives each scene, so each name must match a
	/// Scenes method marked with [Scene]. For example, "Mineral1" at index 2 agrees with its
	/// [Scene(2)].
	/// </summary>
	public static readonly string[] WaterGame = { "MainMenu", "Loading", "Mineral1", "Mineral2", "Mineral3", "PackageScene", "FinalScene" };
	/// <summary>
	/// The mouse moves in 25 equal steps of 1/25 of the way each, so the last step lands exactly on
	/// the end point.
	/// </summary>
	private const int DragFrames = 25;

	// The water game's build order, from level 0.
	public static void Start()
	{
		Engine.Reset();
		// A name with no matching set-up is skipped, and its BuildOrder slot is left as it is.
		for (int i = 0; i < WaterGame.Length; i++)
			if (SetUp(WaterGame[i]) is MethodInfo setUp)
				Engine.BuildOrder[i] = () => setUp.Invoke(null, null);
		Engine.LoadLevel(0);
	}

	// One scene alone, at the build index its scripts check.
	public static bool Start(string scene, int? index = null)
	{
		// An unknown scene returns false before Reset runs, so the engine is left untouched and
		// Program reports the error.
		if (!(SetUp(scene) is MethodInfo setUp))
			return false;
		Engine.Reset();
		// An explicit index wins over the attribute's index. For example, Potato5 is marked
		// [Scene(3)], but it can be played at 9, which its set-up checks through
		// Application.loadedLevel. The attribute is never null here because SetUp only returns
		// methods that carry it.
		int level = index ?? setUp.GetCustomAttribute<SceneAttribute>().Index;
		Engine.BuildOrder[level] = () => setUp.Invoke(null, null);
		Engine.LoadLevel(level);
		return true;
	}

	/// <summary>
	/// Searches both public and non-public static methods of Scenes by exact name and returns the
	/// first one that has [Scene], or null if none does.
	/// </summary>
	private static MethodInfo SetUp(string scene) =>
		typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
			.FirstOrDefault(m => m.Name == scene && m.GetCustomAttribute<SceneAttribute>() != null);

	public static void Run(string line)
	{
		// Empty entries are dropped, so runs of spaces act as one separator, and a blank line does
		// nothing.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Rejoining the remaining words keeps object names that contain spaces, such as "box1
		// (3)", in one piece.
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			// The seconds must be a single number written with a decimal point, because parsing
			// uses the invariant culture. "wait 1,5" or "wait" alone falls through to the default
			// case.
			case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				Engine.Wait(seconds);
				break;
			case "tap" when words.Length > 1:
				Tap(rest);
				break;
			// The last word is the duration and the words between are the name. For example, "hold
			// box1 (3) 2" holds "box1 (3)" for 2 seconds.
			case "hold" when words.Length > 2 && float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float held):
				Hold(string.Join(" ", words.Skip(1).Take(words.Length - 2)), held);
				break;
			// The dragged object's name is a single word. Everything after it is either a target
			// name or an "x y" point.
			case "drag" when words.Length > 2:
				Drag(words[1], string.Join(" ", words.Skip(2)));
				break;
			case "show" when words.Length > 1:
				Show(rest);
				break;
			// Any command that fails its guard also ends up here, for example "tap" with no name.
			default:
				Engine.Log("error", "unknown command: " + line.Trim());
				break;
		}
	}

	// An active object of that name, one that takes a press first.
	public static GameObject Find(string name)
	{
		var found = Engine.Scene().Where(g => g.name == name && g.activeInHierarchy).ToList();
		// If no active match has an enabled Collider2D, the first active match is returned anyway.
		// The result is null only when there is no active object with that name.
		var target = found.FirstOrDefault(g => g.GetComponent<Collider2D>() is Collider2D c && c.enabled) ?? found.FirstOrDefault();
		if (target == null)
			Engine.Log("error", "no object " + name);
		return target;
	}

	/// <summary>
	/// A tap is a hold that lasts one Engine.Step.
	/// </summary>
	public static void Tap(string name) => Hold(name, Engine.Step);

	public static void Hold(string name, float seconds)
	{
		// If no object is found or Press returns false, nothing waits and no frame runs.
		if (Find(name) is GameObject target && Engine.Press(target))
		{
			Engine.Wait(seconds);
			Engine.Release();
			// One more frame runs after Release, which is how Drag ends as well.
			Engine.Frame();
		}
	}

	// The mouse goes from the object to the target over several frames, then is released.
	public static void Drag(string name, string to)
	{
		var parts = to.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Vector3 end;
		// Two numbers are always read as a point first, so an object whose name is two numbers
		// can't be used as a target.
		if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
			end = new Vector3(x, y, 0f);
		else if (Find(to) is GameObject place)
			end = place.transform.position;
		else
			return;
		// The end point is resolved before anything is pressed, so an unknown target leaves the
		// mouse untouched.
		if (!(Find(name) is GameObject target) || !Engine.Press(target))
			return;
		var start = target.transform.position;
		for (int i = 1; i <= DragFrames; i++)
		{
			// With start (0, 0) and end (5, 0), frame 1 moves the mouse to (0.2, 0) and frame 25
			// moves it to (5, 0).
			Engine.MoveMouse(start + (end - start) * (i / (float)DragFrames));
			Engine.Frame();
		}
		Engine.Release();
		Engine.Frame();
	}

	public static void Show(string name)
	{
		// Inactive objects are included too, but active ones sort first. OrderBy is stable, so
		// objects in the same state keep their scene order.
		var g = Engine.Scene().Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
		if (g == null)
		{
			Engine.Log("error", "no object " + name);
			return;
		}
		var t = g.transform;
		// Position and scale are cast to Vector2, which drops z. Rotation is reported as the z
		// angle with two decimals.
		string line = string.Format(CultureInfo.InvariantCulture, "{0} active={1} pos={2} scale={3} rot={4:0.00}",
			name, On(g.activeInHierarchy), (Vector2)t.position, (Vector2)t.localScale, t.localRotation.eulerAngles.z);
		if (g.GetComponent<Renderer>() is Renderer r) line += " renderer=" + On(r.enabled);
		if (g.GetComponent<tk2dButton>() is tk2dButton b) line += " button=" + On(b.enabled);
		if (g.GetComponent<Collider2D>() is Collider2D c) line += " collider=" + On(c.enabled);
		if (g.GetComponent<tk2dSprite>() is tk2dSprite s) line += string.Format(CultureInfo.InvariantCulture, " sprite=\"{0}\" alpha={1:0.00}", s.CurrentSprite, s.color.a);
		if (g.GetComponent<tk2dTextMesh>() is tk2dTextMesh m) line += " text=\"" + m.text + "\"";
		if (g.GetComponent<Rigidbody2D>() is Rigidbody2D body) line += " velocity=" + body.velocity;
		Engine.Log("show", line);
	}

	private static string On(bool value) => value ? "on" : "off";
}
