// What the tests share: the engine's state is static, so no test runs beside another; output goes to
// Engine.Lines only.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static void Game()
	{
		Engine.Output = TextWriter.Null;
		Player.Start();
	}

	public static void Scene(string name, int? index = null)
	{
		Engine.Output = TextWriter.Null;
		Assert.True(Player.Start(name, index));
	}

	public static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Player.Run(command);
	}

	// The output lines with their times cut off.
	public static string[] Events => Engine.Lines.Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray();

	public static GameObject Get(string name) => Engine.Scene().First(g => g.name == name);
}
