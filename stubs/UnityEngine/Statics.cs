// Stand-in for the Unity engine's static services: Application, Input, Cursor, Handheld, Resources, Random and Time.
// What they do is written as output lines or kept in Engine.cs.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel => Engine.level;

		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void OpenURL(string url) => Engine.Log("url", url);
	}

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Handheld
	{
		public static void Vibrate() => Engine.Log("vibrate", "");
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		public static Object Load(string path, System.Type systemTypeInstance) => prefabs.TryGetValue(path, out var prefab) && systemTypeInstance.IsInstanceOfType(prefab) ? prefab : null;
	}

	public static class Random
	{
		/// <summary>
		/// Unity seeds this generator differently each run; this stub always starts from seed 1,
		/// and Engine.Reset reseeds it.
		/// </summary>
		internal static System.Random generator = new System.Random(1);

		public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float time => (float)Engine.time;
	}
}
