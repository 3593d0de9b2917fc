// The console player: plays the water game's build order from level 0, or one scene alone
// (`SCENE [INDEX]`), and takes its commands from standard input.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0)
			Player.Start();
		else if (!Player.Start(args[0], args.Length > 1 ? int.Parse(args[1]) : (int?)null))
		{
			Console.Error.WriteLine("unknown scene " + args[0]);
			return 1;
		}
		string line;
		while ((line = Console.ReadLine()) != null)
			Player.Run(line);
		return 0;
	}
}
