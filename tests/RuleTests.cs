/*
 * Drives a running game through the Game helper and single UnityHost frame steps, then checks
 * screen text, component states and stored PlayerPrefs values. Every test begins with Game.Start,
 * sometimes with a number and preset prefs, so each one plays from its own fresh start. Screen
 * tests watch GUIItemsManager states frame by frame. Purchase tests set
 * NativeInterface.PayPurchases so the store answers paid. Round tests cast, wait and reel, then
 * read the text that game.Do returns.
 */
using UnityEngine;
using System.Collections.Generic;
using Xunit;

// The rules the play rests on: screens, purchases, sound, coins and the ends of a round.
public class ScreenRules
{
	static ScreenManager Screens
	{
		// Read through GameManager.instance on each use, so it follows whichever instance is
		// current.
		get { return GameManager.instance._screenmanagervar; }
	}

	static GUIItemsManager Shown(string psName)
	{
		// A screen that has not appeared yet and one that was destroyed both give null here.
		GameObject screen = GameObject.Find(psName);
		return screen != null ? screen.GetComponent<GUIItemsManager>() : null;
	}

	// A tap of one frame down and one frame up, without the start's settling time.
	static void QuickTap(string psName)
	{
		// If no object has that name, Find gives null and this line throws instead of skipping the
		// tap.
		Vector3 point = GameObject.Find(psName).guiTexture.GetScreenRect().center;
		UnityHost.SetMouse(point, true);
		UnityHost.Step();
		UnityHost.SetMouse(point, false);
		UnityHost.Step();
	}

	[Fact]
	public void LoadScreenLetsTheCurrentScreenExitThenDestroysItThenShowsTheNext()
	{
		Game.Start();
		GUIItemsManager menu = Shown("MainMenuScreen");
		Screens.LoadScreen("TutorialScreen");
		int exitingFrames = 0;
		// Every frame before the next screen exists, the old one must still be Exiting, so its
		// exit fully precedes the new screen.
		while (Shown("TutorialScreen") == null)
		{
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Exiting, menu.meState);
			exitingFrames++;
			UnityHost.Step();
		}
		// Unity's overloaded == treats a destroyed component as null, so this shows the menu was
		// destroyed.
		Assert.True(menu == null);
		Assert.InRange(exitingFrames, 10, 30);
		// The new screen is handed the same screen manager that loaded it.
		Assert.Equal(Screens, Shown("TutorialScreen")._screenManager);
	}

	[Fact]
	public void AnUnknownScreenNameChangesNothing()
	{
		Game game = Game.Start();
		GUIItemsManager menu = Shown("MainMenuScreen");
		Screens.LoadScreen("NoSuchScreen");
		// One frame later the main menu is still shown and still Settled.
		Assert.StartsWith("[MainMenuScreen]\n", game.Do("wait 1"));
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, menu.meState);
	}

	[Fact]
	public void ADisabledButtonIgnoresTaps()
	{
		Game game = Game.Start(0, new Dictionary<string, int> { { "RemoveAdd", 1 } });
		Assert.Contains("Removeadds (disabled)", game.Screen);
		// The tap on the disabled button starts no store purchase.
		Assert.DoesNotContain("> store", game.Do("tap Removeadds"));
	}

	[Fact]
	public void TapsOnAScreenThatEntersOrExitsDoNothing()
	{
		Game game = Game.Start();
		QuickTap("Tutorial");
		// This second tap lands while the menu is already exiting, and the menu stays Exiting.
		QuickTap("Settings");
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Exiting, Shown("MainMenuScreen").meState);
		while (Shown("TutorialScreen") == null)
		{
			UnityHost.Step();
		}
		// Back is tapped while the tutorial is still entering, so it is still the screen shown
		// afterwards.
		QuickTap("Back");
		Assert.StartsWith("[TutorialScreen]\n", game.Do("wait 1"));
	}

	[Fact]
	public void TheBackKeyPausesTheRoundUnlessThePauseButtonIsDisabled()
	{
		Game game = Game.Start();
		game.Cast();
		// While the line is out, Pause is disabled and back opens nothing; after waiting, back
		// pauses and a second back resumes.
		string flying = game.Do("back");
		Assert.Contains("buttons: Pause (disabled)", flying);
		Assert.DoesNotContain("PauseScreen", flying);
		game.Do("wait 2");
		Assert.Contains("[PauseScreen]", game.Do("back"));
		Assert.Contains("[GamePlayScreen]", game.Do("back"));
	}
}

public class PurchaseRules
{
	[Fact]
	public void PaidRemoveAdsDisablesItsButtonThroughTheMainMenusCallback()
	{
		Game game = Game.Start();
		// Set after start, so this tap's purchase is answered as paid.
		NativeInterface.PayPurchases = true;
		string screen = game.Do("tap Removeadds");
		Assert.Contains("> store: InAppNonConsumable 1: paid", screen);
		Assert.Contains("Removeadds (disabled)", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAdd"));
		game.Do("tap GoFishing", "back");
		// All covers the whole run, so no ad appeared anywhere after removal.
		Assert.DoesNotContain("> ad:", game.All);
	}

	[Fact]
	public void APaidCoinPackAddsItsCoinsThroughTheShopsCallback()
	{
		Game game = Game.Start();
		game.Do("tap GoFishing", "tap RiverEnviroment", "tap CoinsButtonYes");
		NativeInterface.PayPurchases = true;
		string screen = game.Do("tap Shop2");
		// The start has no coins, so the pack alone gives 300.
		Assert.Contains("Coins: 300", screen);
		Assert.DoesNotContain("RemoveAdsText", screen);
		Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
	}
}

public class SoundRules
{
	[Fact]
	public void EffectsOffSilenceClicksAndMusicOnPlaysThePlacesMusic()
	{
		Game game = Game.Start(0, new Dictionary<string, int> { { "TotalCoins", 100 } });
		// Sound effects and music are both turned off before playing.
		game.Do("tap Settings", "tap sfxoff", "tap soundoff");
		Assert.DoesNotContain("> sound: click", game.Do("tap Back"));
		Assert.DoesNotContain("> play:", game.Do("tap GoFishing", "tap RiverEnviroment"));
		game.Do("tap Home", "tap Settings");
		// Turning music on plays the menu music at once.
		Assert.Contains("> play: menu music", game.Do("tap soundon"));
		game.Do("tap Back", "tap GoFishing");
		Assert.Contains("> play: river music", game.Do("tap RiverEnviroment"));
		game.Do("tap Home", "tap GoFishing");
		Assert.Contains("> play: pond music", game.Do("tap PondEnviroment"));
	}
}

public class CoinRules
{
	[Fact]
	public void TheCatchsCoinsAreAddedOnceAndKeepAndReleaseWaitForThemToArrive()
	{
		Game game = Game.Start();
		game.Cast();
		// The bite comes within the wait and reeling lands the fish, showing the game-over screen
		// before its Keep button.
		string landed = game.Do("wait 7", "reel 13");
		Assert.StartsWith("[GameOverScreen]", landed);
		Assert.DoesNotContain("Keep", landed);
		Assert.True(CoinsManager._instances._addCoins);
		int coins = ObjectGenEditor._instance._coinsValueRange;
		// The catch's coins are already added the moment the screen appears.
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Contains("buttons: Keep, Release", game.Do("wait 3"));
		// Once Keep and Release show, the total is unchanged, so the coins were added only once.
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
	}
}

public class RoundRules
{
	[Fact]
	public void AHookedFishLeftAloneEscapes()
	{
		Game game = Game.Start();
		game.Cast();
		Assert.Contains("fish on the line", game.Do("wait 7"));
		string screen = game.Do("wait 25");
		Assert.Contains("came and went: FishEscapedPopUp", screen);
		Assert.DoesNotContain("fish on the line", screen);
	}

	[Fact]
	public void ReelingBeforeTheBiteCatchesNothing()
	{
		Game game = Game.Start();
		game.Cast();
		Assert.DoesNotContain("fish on the line", game.Do("wait 2"));
		// Reeling early ends that attempt, but the round goes on and a later bite still comes.
		Assert.Contains("came and went: FishNotCaught", game.Do("reel 3"));
		Assert.Contains("[GamePlayScreen]", game.Do("hold 1", "wait 7"));
		Assert.Contains("fish on the line", game.Screen);
	}

	[Fact]
	public void AnItemThatIsNoTreasureShowsTheItemPopUp()
	{
		Game game = Game.Start(7);
		game.Cast();
		Assert.Contains("ObjectName: Boot", game.Do("wait 7", "reel 13", "wait 3"));
		Assert.Contains("GotItemPopUp", game.All);
		game.Do("tap AddToCollection");
		// Adding the boot to the collection stores a count of 1.
		Assert.Equal(1, PlayerPrefs.GetInt("PBootCount"));
	}

	[Fact]
	public void ACompletedQuestPaysItsAwardOnlyOnceAndTheCatchsCoinsToo()
	{
		Game game = Game.Start(8);
		game.Cast();
		game.Do("wait 7", "reel 13", "wait 3");
		// Start 8 completes a quest: its award of 200 plus the catch's coins.
		Assert.Equal(200 + ObjectGenEditor._instance._coinsValueRange, PlayerPrefs.GetInt("TotalCoins"));

		// With the quest preset as done, the same catch pays only its own coins.
		game = Game.Start(8, new Dictionary<string, int> { { "PondQuestIndex3", 1 } });
		game.Cast();
		Assert.Contains("FishName: Redbreast SunFish", game.Do("wait 7", "reel 13", "wait 3"));
		Assert.DoesNotContain("QuestCompletedPopUp", game.All);
		Assert.Equal(ObjectGenEditor._instance._coinsValueRange, PlayerPrefs.GetInt("TotalCoins"));
	}
}
