using UnityEngine;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh game driven the way a player drives it: typed commands, the printed screen read back.
public class Game
{
	public readonly GamePlayer Player = new GamePlayer();
	public string Screen;
	public string All;

	// Starts the game past its loading screen; prefs are PlayerPrefs the player has from earlier runs.
	public static Game Start(int seed = 0, Dictionary<string, int> prefs = null, string prefsFile = null)
	{
		// With no prefs file every game starts from empty prefs; with a file, the earlier run's
		// prefs are kept.
		if (prefsFile == null)
		{
			PlayerPrefs.DeleteAll();
		}
		// PayPurchases is static, so a paying test would leak into the next without this reset.
		NativeInterface.PayPurchases = false;
		UnityEngine.Random.seed = seed;
		if (prefs != null)
		{
			foreach (KeyValuePair<string, int> pref in prefs)
			{
				PlayerPrefs.SetInt(pref.Key, pref.Value);
			}
		}
		Game game = new Game();
		game.Screen = game.Player.Start(prefsFile);
		// Three seconds carry the game past its loading screen.
		game.Do("wait 3");
		return game;
	}

	// Runs the commands and returns the last screen; All holds what each of them printed.
	public string Do(params string[] commands)
	{
		All = "";
		foreach (string command in commands)
		{
			Screen = Player.Execute(command);
			All += Screen;
			// The leading "\n" lets the first printed line be checked too.
			Assert.DoesNotContain("\n  ! ", "\n" + Screen);
		}
		return Screen;
	}

	// Goes fishing in the pond and casts.
	public string Cast()
	{
		return Do("tap GoFishing", "tap PondEnviroment", "hold 1");
	}
}
