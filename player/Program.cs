using UnityEngine;
using System;

// The start of Cool Fishing: `dotnet run --project player [-- --prefs FILE] [--seed N]`, then one command a line.
public static class Program
{
	public static int Main(string[] args)
	{
		string prefsFile = "coolfishing.prefs";
		UnityEngine.Random.seed = System.Environment.TickCount;
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--prefs")
			{
				prefsFile = args[i + 1];
			}
			else if (args[i] == "--seed")
			{
				UnityEngine.Random.seed = int.Parse(args[i + 1]);
			}
		}
		GamePlayer player = new GamePlayer();
		Console.Write(player.Start(prefsFile));
		string line;
		while (!player.Ended && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Console.Write(player.Execute(line));
		}
		return 0;
	}
}
