/*
 * Plays the game from a fresh start through GamePlayer commands, mostly through the Game helper.
 * Each test checks the printed screens, PlayerPrefs, and native requests, which the screens show
 * as lines starting with "> ". Seeds and preset prefs decide which fish, item or quest comes up,
 * so changing a seed changes the expected catch. The tests share static state (PlayerPrefs,
 * singletons, Random), so Game.Start clears prefs unless it is given a prefs file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Xunit;

// One test for each thing the game does, played from the start through typed commands.
public class PlayTests
{
	[Fact]
	public void LoadingScreenGivesWayToTheMainMenuAndAsksForAFullScreenAd()
	{
		// This test does not use Game.Start, so it sets the seed and clears prefs itself to match
		// a fresh start, and it reads the loading screen before any wait.
		UnityEngine.Random.seed = 0;
		PlayerPrefs.DeleteAll();
		GamePlayer player = new GamePlayer();
		Assert.StartsWith("[LoadingScreen]", player.Start(null));
		// The same "wait 3" that Game.Start uses to get past the loading screen.
		string screen = player.Execute("wait 3");
		Assert.StartsWith("[MainMenuScreen]", screen);
		Assert.Contains("> ad: full screen", screen);
	}

	[Fact]
	public void MainMenuOpensItsScreensAndTheBackKeyAsksToQuit()
	{
		// Preset counts give the trophy and collection screens something to show: FishName2
		// appears as "Bluegill 2" and PTreasureBoxCount as "Pond Treasure Chest 3".
		Game game = Game.Start(0, new Dictionary<string, int> { { "FishName2", 2 }, { "PTreasureBoxCount", 3 } });
		Assert.StartsWith("[TutorialScreen]", game.Do("tap Tutorial"));
		Assert.StartsWith("[MainMenuScreen]", game.Do("back"));
		Assert.StartsWith("[SettingScreen]", game.Do("tap Settings"));
		Assert.StartsWith("[MainMenuScreen]", game.Do("tap Back"));
		Assert.StartsWith("[EnviromentSelectionScreen]", game.Do("tap GoFishing"));
		Assert.StartsWith("[MainMenuScreen]", game.Do("tap Back"));
		Assert.StartsWith("[TrophyScreen]", game.Do("tap Trophies"));
		Assert.Contains("Bluegill 2", game.Screen);
		Assert.StartsWith("[MainMenuScreen]", game.Do("back"));
		Assert.StartsWith("[CollectionScreen]", game.Do("tap Collection"));
		Assert.Contains("Pond Treasure Chest 3", game.Screen);
		Assert.StartsWith("[MainMenuScreen]", game.Do("back"));
		// A fresh game is started so that "back" is pressed on the main menu itself, which must
		// log the quit request and end the player.
		game = Game.Start();
		Assert.Contains("> quit", game.Do("back"));
		Assert.True(game.Player.Ended);
	}

	[Fact]
	public void RemoveAdsUnpaidLeavesEverythingAsItWas()
	{
		// Game.Start leaves PayPurchases false, so the store answers unpaid and the RemoveAdd pref
		// must stay 0.
		string screen = Game.Start().Do("tap Removeadds");
		Assert.Contains("> store: InAppNonConsumable 1: unpaid", screen);
		Assert.Contains("Removeadds\n", screen);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAdd"));
	}

	[Fact]
	public void MusicAndEffectsOffAreKeptAfterARestart()
	{
		// A real prefs file lets the second Game.Start reload what the first run saved instead of
		// clearing it.
		string file = Path.GetTempFileName();
		try
		{
			// Game.Start skips DeleteAll when it is given a file, so prefs are cleared here before
			// the first run.
			PlayerPrefs.DeleteAll();
			Game game = Game.Start(0, null, file);
			game.Do("tap Settings");
			Assert.Contains("> stop: menu music", game.Do("tap soundoff"));
			// Toggles name themselves after the action they offer, so with both settings off the
			// buttons read soundon and sfxon.
			Assert.Contains("buttons: soundon, sfxon", game.Do("tap sfxoff"));
			game = Game.Start(0, null, file);
			// After the restart the saved music-off setting must keep the menu music from
			// starting, and the effects-off setting must silence the click.
			Assert.DoesNotContain("play: menu music", game.Player.Print());
			string screen = game.Do("tap Settings");
			Assert.DoesNotContain("sound: click", screen);
			Assert.Contains("buttons: soundon, sfxon", screen);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void PlacesArePlayedUnlockedWithCoinsOrOfferTheCoinStore()
	{
		Game game = Game.Start();
		game.Do("tap GoFishing");
		// A fresh game has 0 coins, so River cannot be bought and the popup appears. No closes it
		// and Yes opens the coin store.
		Assert.Contains("NotEnoughCoinsPopUp", game.Do("tap RiverEnviroment"));
		Assert.DoesNotContain("NotEnoughCoinsPopUp", game.Do("tap CoinsButtonNo"));
		game.Do("tap RiverEnviroment");
		Assert.StartsWith("[CoinStoreScreen1]", game.Do("tap CoinsButtonYes"));
		Assert.StartsWith("[EnviromentSelectionScreen]", game.Do("tap BackButton1"));
		Assert.StartsWith("[CollectionAndTrophiesGUIItems]", game.Do("tap TrophiesAndCollectionsButton"));

		// With 120 coins, entering River spends 100 (120 - 100 = 20), and the reopened map no
		// longer shows River's cost.
		game = Game.Start(0, new Dictionary<string, int> { { "TotalCoins", 120 } });
		game.Do("tap GoFishing");
		Assert.Contains("[GamePlayScreen]", game.Do("tap RiverEnviroment"));
		Assert.Equal(20, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Contains("Water at (0.00, -3.50, 20.00) turned (0, 0, 0) river water", game.Do("scene"));
		game.Do("tap Pause", "tap MapButon");
		Assert.DoesNotContain("RiverEnviromentCost: 100Coins", game.Screen);
		Assert.Contains("[GamePlayScreen]", game.Do("tap PondEnviroment"));
	}

	[Fact]
	public void ARoundOfFishingEndsInACatchThatCanBeKeptAndTheNextCastWorks()
	{
		Game game = Game.Start();
		game.Cast();
		// With seed 0, seven seconds is enough for a bite.
		Assert.Contains("fish on the line", game.Do("wait 7"));
		Assert.Equal(1, CurrentTargetSelection._instances._currentTargetNo);
		// Three reel steps bring the line to 61. Ten more land the fish, and "wait 3" reaches the
		// game over screen.
		Assert.Contains("LineDistance: 61", game.Do("reel 3"));
		game.Do("reel 10");
		string screen = game.Do("wait 3");
		Assert.StartsWith("[GameOverScreen]", screen);
		Assert.Contains("FishName: Bluegill\n", screen);
		// The first catch is also the best, so both weights read 3.55.
		Assert.Contains("FishWeight: 3.55  Kg", screen);
		Assert.Contains("BestWeight: 3.55  Kg", screen);
		Assert.Contains("buttons: Keep, Release", screen);
		int coins = PlayerPrefs.GetInt("TotalCoins");
		Assert.InRange(coins, 1, 10);
		Assert.Contains("[GamePlayScreen]", game.Do("tap Keep"));
		// Keep counts the Bluegill under FishName2, the key the trophy screen reads.
		Assert.Equal(1, PlayerPrefs.GetInt("FishName2"));
		// After Keep the round restarts on the play screen, so the next cast needs no menu taps.
		game.Do("hold 1", "wait 7", "reel 13");
		Assert.Contains("FishName: Redbreast SunFish\n", game.Do("wait 3"));
		Assert.True(PlayerPrefs.GetInt("TotalCoins") > coins);
	}

	[Fact]
	public void ReelingTooHardSnapsTheLine()
	{
		Game game = Game.Start();
		game.Cast();
		game.Do("wait 7");
		// Fast reeling takes the line to 55 in one step. Going on fast snaps it: the snap popup
		// shows and closes within the command, and no fish or coins arrive.
		Assert.Contains("LineDistance: 55", game.Do("reel 1 fast"));
		string screen = game.Do("reel 10 fast");
		Assert.Contains("came and went: LineSnappedPopUp", screen);
		Assert.DoesNotContain("fish on the line", screen);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void AnItemHookedGoesIntoTheCollection()
	{
		// Seed 16 hooks a Treasure Chest. Its popup shows during one of the commands, so the test
		// checks All rather than the last screen.
		Game game = Game.Start(16);
		game.Cast();
		string screen = game.Do("wait 7", "reel 13", "wait 3");
		Assert.StartsWith("[GameOverCollectionScreen]", screen);
		Assert.Contains("ObjectName: Treasure Chest", screen);
		Assert.Contains("TreasurePopUp", game.All);
		Assert.Contains("[GamePlayScreen]", game.Do("tap AddToCollection"));
		Assert.Equal(1, PlayerPrefs.GetInt("PTreasureBoxCount"));
	}

	[Fact]
	public void ACompletedQuestIsTickedAndPaysItsAward()
	{
		// Seed 8 hooks a Redbreast SunFish, which is the pond's fourth quest.
		Game game = Game.Start(8);
		string quests = game.Do("tap GoFishing", "tap PondEnviroment", "tap Quest");
		Assert.Contains("Quest4: Catch a Redbreast SunFish", quests);
		Assert.Contains("Quest4Check=empty box", quests);
		game.Do("tap BackButton", "hold 1", "wait 7");
		string screen = game.Do("reel 13");
		Assert.Contains("QuestName: Catch a Redbreast SunFish", screen);
		game.Do("wait 3", "tap Release");
		// 201 to 210 fits a 200-coin quest award on top of the 1 to 10 coins that a catch pays in
		// the round test.
		Assert.InRange(PlayerPrefs.GetInt("TotalCoins"), 201, 210);
		Assert.Contains("Quest4Check=tick", game.Do("tap Quest"));
	}

	[Fact]
	public void PauseResumesOrLeavesForTheMenuOrTheMap()
	{
		Game game = Game.Start();
		game.Do("tap GoFishing", "tap PondEnviroment");
		// Pause opens over the reel subscreen, and both are printed in that order.
		Assert.StartsWith("[GamePlaySubScreenReel]\n[PauseScreen]", game.Do("tap Pause"));
		Assert.Contains("[GamePlayScreen]", game.Do("tap ResumeButton"));
		game.Do("tap Pause");
		Assert.StartsWith("[EnviromentSelectionScreen]", game.Do("tap MapButon"));
		game.Do("tap PondEnviroment", "tap Pause");
		Assert.StartsWith("[MainMenuScreen]", game.Do("tap MainMenuButton"));
	}

	[Fact]
	public void ToolBoxBuysAndSelectsARodThatTheWorldThenShows()
	{
		Game game = Game.Start();
		// Two AddCoins taps give 10 coins. Buying the second rod then leaves 0, and its label
		// turns to Select, then Selected.
		game.Do("tap GoFishing", "tap PondEnviroment", "tap ToolBox", "tap AddCoins");
		Assert.Contains("Coins: 10", game.Do("tap AddCoins"));
		string screen = game.Do("tap Obj2ToolBoxButton");
		Assert.Contains("Obj2Price: Select\n", screen);
		Assert.Contains("Coins: 0", screen);
		Assert.Contains("Obj2Price: Selected", game.Do("tap Obj2ToolBoxButton"));
		game.Do("tap BaitButton");
		// Textures are read from live objects: on the bait tab the second button shows "buy"
		// again, because the rod purchase does not carry over.
		Assert.Equal("buy", GameObject.Find("Obj2ToolBoxButton").guiTexture.texture.name);
		Assert.Contains("Obj1Name: Bamboo Rod", game.Do("tap RodButton"));
		Assert.Equal("bait tab", GameObject.Find("BaitButton").guiTexture.texture.name);
		screen = game.Do("tap ReelButton");
		Assert.Contains("Obj1Name: Basic Reel", screen);
		Assert.Contains("Obj2Price: 10 Coins", screen);
		Assert.StartsWith("[GamePlaySubScreenReel]\n[CoinStoreScreen]", game.Do("tap CoinShopButton"));
		// Two BackButton taps leave the tool box for the game, where the bought rod must now be
		// shown.
		game.Do("tap BackButton", "tap BackButton");
		Assert.Contains("FishingRod at (-1.84, 1.50, -2.00) turned (0, 0, 0) Fibre Rod", game.Do("scene"));
	}

	[Fact]
	public void CoinStoreAnswersUnpaidAndGoesBackWhereItWasOpened()
	{
		Game game = Game.Start();
		game.Do("tap GoFishing", "tap PondEnviroment", "tap ToolBox", "tap CoinShopButton");
		// Each pack Shop1 to Shop5 sends its own number to the store. Unpaid, the coins stay 0 and
		// the remove-ads offer stays.
		for (int i = 1; i <= 5; i++)
		{
			string screen = game.Do("tap Shop" + i);
			Assert.Contains("> store: InAppConsumable " + i + ": unpaid", screen);
			Assert.Contains("Coins: 0", screen);
			Assert.Contains("RemoveAdsText", screen);
		}
		// Back returns to the tool box because the store was opened from there.
		Assert.Contains("[ToolBoxScreen]", game.Do("tap BackButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAdd"));
	}

	[Fact]
	public void TrophiesAndCollectionsShowCountsBrowseAndCollect()
	{
		Game game = Game.Start(16, new Dictionary<string, int> { { "FishName4", 2 }, { "LJugCount", 3 } });
		string screen = game.Do("tap GoFishing", "tap TrophiesAndCollectionsButton");
		Assert.Contains("Lake Jug 3", screen);
		Assert.Contains("to touch: PondCollect, ", screen);
		// A reel with a name drags over that object, here LakeCollect, before the pond collect is
		// tapped.
		game.Do("reel 1 LakeCollect");
		Assert.DoesNotContain("PondCollect", game.Do("tap PondCollect"));
		Assert.Equal(2, PlayerPrefs.GetInt("PondCollection"));
		Assert.Contains("counts: Barbel 0, Black Crappie 0, Bluegill 0", game.Do("tap TrophiesButton"));
		game.Do("tap RightButton");
		// "wait 1" lets the page change finish. The preset FishName4 appears as "Common Carp 2" on
		// the second page.
		Assert.Contains("counts: Channel Catfish 0, Common Carp 2, Gudgeon 0", game.Do("wait 1"));
		game.Do("tap LeftButton");
		Assert.Contains("counts: Barbel 0", game.Do("wait 1"));
		screen = game.Do("tap CollectionButton");
		Assert.Contains("Lake Jug 3", screen);
		// The collection view has no paging buttons.
		Assert.DoesNotContain("RightButton", screen);
		Assert.Contains("counts: Barbel 0", game.Do("tap TrophiesButton"));
		Assert.StartsWith("[EnviromentSelectionScreen]", game.Do("tap BackButton"));
	}

	[Fact]
	public void ScreensAskForBannersAndTheGameAsksForARatingAfterFiveRounds()
	{
		Game game = Game.Start();
		// The main menu asks for a bottom banner, place selection asks for a top banner, and
		// gameplay hides banners.
		Assert.Contains("> ad: banner bottom", game.Screen);
		Assert.Contains("> ad: banner top", game.Do("tap GoFishing"));
		Assert.Contains("> ad: banner hidden", game.Do("tap PondEnviroment"));
		int fullScreenAds = 0;
		// Only fish rounds count toward fish. Items are added to the collection and skipped
		// without counting.
		for (int fish = 0; fish < 6; )
		{
			if (game.Do("hold 1", "wait 7", "reel 13", "wait 3").StartsWith("[GameOverCollectionScreen]"))
			{
				game.Do("tap AddToCollection");
				continue;
			}
			fish++;
			// The rating is asked for only on the sixth fish, after five finished rounds.
			Assert.Equal(fish == 6, game.All.Contains("> rate the app: asked"));
			fullScreenAds += game.All.Contains("> ad: full screen") ? 1 : 0;
			game.Do("tap Release");
		}
		// All is reset by each Do, so this counts the rounds that asked for a full-screen ad:
		// exactly one in six.
		Assert.Equal(1, fullScreenAds);
	}

	[Fact]
	public void DecorMovesByItselfAndDragControlsTurnWhatTheyHold()
	{
		Game game = Game.Start();
		string before = game.Do("scene");
		Assert.Contains("MenuFish at (1.00, 1.00, 0.00) turned (0, 0, 0)", before);
		// Dragging over MenuFish must turn it away from its resting pose.
		Assert.DoesNotContain("MenuFish at (1.00, 1.00, 0.00) turned (0, 0, 0)", game.Do("reel 1 MenuFish", "scene"));
		game.Do("tap GoFishing", "tap PondEnviroment");
		string pond = game.Do("scene");
		// The Dragonfly and the Reeds move on their own, so their lines differ after one second.
		Assert.NotEqual(Line(pond, "Dragonfly"), Line(game.Do("wait 1", "scene"), "Dragonfly"));
		Assert.NotEqual(Line(pond, "Reeds"), Line(game.Screen, "Reeds"));
		string caught = game.Do("hold 1", "wait 7", "reel 13", "wait 3", "scene");
		// Dragging over the caught fish shown after the catch must turn it.
		Assert.NotEqual(Line(caught, "ShownFish2(Clone)"), Line(game.Do("reel 1 Keep", "wait 1", "scene"), "ShownFish2(Clone)"));

		// The preset Envirement3 lets the last step enter the deep sea without buying it.
		game = Game.Start(0, new Dictionary<string, int> { { "Envirement3", 1 } });
		game.Do("tap Tutorial");
		Vector3 slide = GameObject.Find("TutorialSlide").transform.position;
		// A drag that is not on the slide leaves it in place. Only a drag on TutorialSlide moves
		// it.
		game.Do("reel 1");
		Assert.Equal(slide, GameObject.Find("TutorialSlide").transform.position);
		game.Do("reel 1 TutorialSlide");
		Assert.NotEqual(slide, GameObject.Find("TutorialSlide").transform.position);
		game.Do("back", "tap GoFishing");
		Assert.Contains("Jellyfish at (-2.00, -1.00, 8.00)", game.Do("tap DeepSeaEnviroment", "scene"));
	}

	/// <summary>
	/// Returns the first line whose trimmed text starts with the name and a space, so a longer name
	/// sharing the prefix is not matched. Returns null when no line starts that way.
	/// </summary>
	private static string Line(string text, string start)
	{
		foreach (string line in text.Split('\n'))
		{
			if (line.TrimStart().StartsWith(start + " "))
			{
				return line;
			}
		}
		return null;
	}
}
