/*
 * Builds every screen prefab and wires each screen script's fields to the GUI created for it. A
 * builder makes the screen object with NewScreen, adds texts, images and buttons at viewport
 * fractions, fills the script's fields and finishes with Prefab. TrophyScreen and CollectionScreen
 * leave that last step to their callers, which first parent views under them. MainScreens lists
 * seventeen screens. PopUps, AwardPopUp and GuiSubScreenManager make the short-lived popups and
 * the per-round reel screen, which comes with its own ScreenManager.
 */
using UnityEngine;
using System.Collections.Generic;

// The screens of the game: one prefab for each name passed to ScreenManager.LoadScreen, with the
// buttons and texts each screen script tests by name or is handed in its fields.
public static partial class GameScene
{
	static GameObject[] MainScreens()
	{
		// The two coin stores differ only in name, in their back button and in the flag saying
		// they were opened from the places screen.
		return new GameObject[]
		{
			LoadingScreen(), MainMenuScreen(), TutorialScreen(), SettingScreen(), EnviromentSelectionScreen(),
			GamePlayScreen(), PauseScreen(), ToolBoxScreen(), CoinStoreScreen("CoinStoreScreen", false),
			CoinStoreScreen("CoinStoreScreen1", true), QuestScreen(), EmptyScreen(), CollectionAndTrophiesScreen(),
			GameOverScreen(), GameOverCollectionScreen(), MenuTrophyScreen(), MenuCollectionScreen()
		};
	}

	// Opened from the main menu, the trophies and the collection hold what they show, and it leaves with them.
	static GameObject MenuTrophyScreen()
	{
		// The views are parented before Prefab, so the prefab and every copy of it carry the
		// trophy counts and their camera.
		GameObject screen = TrophyScreen();
		TrophyFish().transform.parent = screen.transform;
		TrophyCamera(screen).transform.parent = screen.transform;
		return Prefab(screen);
	}

	static GameObject MenuCollectionScreen()
	{
		GameObject screen = CollectionScreen();
		CollectionItems().transform.parent = screen.transform;
		GameObject camera = CollectionCamera();
		// Given the name an instantiated copy of CollectionCam2 would have, "(Clone)" suffix
		// included.
		camera.name = "CollectionCam2(Clone)";
		camera.transform.parent = screen.transform;
		return Prefab(screen);
	}

	static GameObject LoadingScreen()
	{
		DefaultLoadingScene screen = NewScreen<DefaultLoadingScene>("LoadingScreen");
		screen._timedelay = 2f;
		Anim(Image(screen.gameObject, "Logo", 0.5f, 0.6f, 300f, 200f, "cool fishing logo").gameObject);
		Text(screen.gameObject, "LoadingText", 0.4f, 0.3f, "Loading...");
		return Prefab(screen.gameObject);
	}

	static GameObject MainMenuScreen()
	{
		MainMenuScreenGuiItemManager screen = NewScreen<MainMenuScreenGuiItemManager>("MainMenuScreen");
		GameObject go = screen.gameObject;
		Text(go, "Title", 0.3f, 0.92f, "Cool Fishing");
		Button(go, "GoFishing", 0.5f, 0.7f);
		Button(go, "Tutorial", 0.5f, 0.6f);
		Button(go, "Settings", 0.5f, 0.5f);
		Button(go, "Trophies", 0.5f, 0.4f);
		Button(go, "Collection", 0.5f, 0.3f);
		// Only Removeadds is handed to the script; the other buttons are simply created.
		screen._removeAddButton = Button(go, "Removeadds", 0.5f, 0.2f);
		ShowAdd ad = go.AddComponent<ShowAdd>();
		ad.showAdd = true;
		return Prefab(go);
	}

	static GameObject TutorialScreen()
	{
		TutorialManager screen = NewScreen<TutorialManager>("TutorialScreen");
		GameObject go = screen.gameObject;
		Text(go, "TutorialText", 0.1f, 0.8f, "Touch the water, hold and let go to cast. Wait for the bite, then turn the reel.");
		// The tutorial slide image becomes the t1 of a movehit component.
		movehit slider = go.AddComponent<movehit>();
		slider.t1 = Image(go, "TutorialSlide", 0.5f, 0.5f, 200f, 200f, "tutorial picture");
		Button(go, "Back", 0.5f, 0.1f);
		return Prefab(go);
	}

	static GameObject SettingScreen()
	{
		SettingScreenGuiItemManager screen = NewScreen<SettingScreenGuiItemManager>("SettingScreen");
		GameObject go = screen.gameObject;
		// The on and off textures must be set before the toggles are built, because Toggle copies
		// them from the settings script.
		screen._tMusicOnTexture = Tex("on");
		screen._tMusicOffTexture = Tex("off");
		Text(go, "MusicText", 0.2f, 0.7f, "Music");
		// The music toggle is keyed VolumeValue and the effects toggle SFXVolumeValue; the next
		// two arguments fill the toggle's on and off names in that order.
		screen._bBGSoundButton = Toggle(go, "VolumeValue", "soundoff", "soundon", 0.7f, 0.7f, screen);
		Text(go, "EffectsText", 0.2f, 0.6f, "Effects");
		screen._bSFXSoundButton = Toggle(go, "SFXVolumeValue", "sfxoff", "sfxon", 0.7f, 0.6f, screen);
		Text(go, "PushText", 0.2f, 0.5f, "Notifications");
		Button(go, "PushOn", 0.6f, 0.5f, 80f);
		Button(go, "PushOff", 0.8f, 0.5f, 80f);
		Button(go, "Back", 0.5f, 0.1f);
		return Prefab(go);
	}

	static GUIToggleButton Toggle(GameObject screen, string psPrefsKey, string psOnName, string psOffName, float x, float y, SettingScreenGuiItemManager settings)
	{
		GUITexture image = Image(screen, psOnName, x, y, 100f, 48f, "on");
		GUIToggleButton toggle = image.gameObject.AddComponent<GUIToggleButton>();
		// Each toggle keeps its prefs key, both names and both textures, and Anim is applied to
		// its image.
		toggle._prefsKey = psPrefsKey;
		toggle._onName = psOnName;
		toggle._offName = psOffName;
		toggle._texOn = settings._tMusicOnTexture;
		toggle._texOff = settings._tMusicOffTexture;
		Anim(image.gameObject);
		return toggle;
	}

	static GameObject EnviromentSelectionScreen()
	{
		EnviromentSelectionGuiItemManager screen = NewScreen<EnviromentSelectionGuiItemManager>("EnviromentSelectionScreen");
		GameObject go = screen.gameObject;
		// in the order of PlayerPrefs Envirement1 .. Envirement9
		string[] places = { "PondEnviroment", "RiverEnviroment", "DeepSeaEnviroment", "LakeEnviroment", "SeaEnviroment",
			"BeachEnviroment", "NileenivEnvironment", "amazonenvironment", "GreatbarrierReefEnvironment" };
		// One cost text per place, sharing its index with places.
		screen._EnviromentGuitext = new GUIText[places.Length];
		for (int i = 0; i < places.Length; i++)
		{
			// Places are laid out in three columns and three rows. For example, place 4 sits at
			// (0.5, 0.62), with its cost text 0.1 to the left and 0.07 below.
			float x = 0.2f + 0.3f * (i % 3);
			float y = 0.8f - 0.18f * (i / 3);
			Button(go, places[i], x, y, 130f, 90f);
			screen._EnviromentGuitext[i] = Text(go, places[i] + "Cost", x - 0.1f, y - 0.07f, "");
		}
		Button(go, "TrophiesAndCollectionsButton", 0.5f, 0.2f, 240f);
		Button(go, "Back", 0.15f, 0.06f, 100f);
		GUITexture popUp = Image(go, "NotEnoughCoinsPopUp", 0.5f, 0.5f, 360f, 200f, "not enough coins, buy some?");
		// In this order: the popup image, then the yes and no buttons.
		screen._coinsPurcahsePopUp = new GUITexture[]
		{
			popUp,
			Button(go, "CoinsButtonYes", 0.35f, 0.45f, 100f).guiTexture,
			Button(go, "CoinsButtonNo", 0.65f, 0.45f, 100f).guiTexture
		};
		ShowAdd ad = go.AddComponent<ShowAdd>();
		ad.showAdd = true;
		ad._addPlace = true;
		return Prefab(go);
	}

	static GameObject GamePlayScreen()
	{
		GamePlayScreenGuiItemManager screen = NewScreen<GamePlayScreenGuiItemManager>("GamePlayScreen");
		GameObject go = screen.gameObject;
		// The disabled texture is kept on the screen and also given to the pause button.
		screen._disablebutton = Tex("pause disabled");
		GUIItemButton pause = Button(go, "Pause", 0.9f, 0.95f, 70f);
		pause._texDisabledState = screen._disablebutton;
		screen._pausebu = pause.transform;
		// The entry and exit animations are read from the pause button object, not added here.
		screen._pausebutton = pause.GetComponent<MenuItemEntryAnim>();
		screen._pauseExit = pause.GetComponent<MenuItemExitAnim>();
		// Only ToolBox and Quest go into _Buttons; HangerControler and Home are created but not
		// handed over.
		screen._Buttons = new GameObject[] { Button(go, "ToolBox", 0.12f, 0.95f, 90f).gameObject, Button(go, "Quest", 0.32f, 0.95f, 90f).gameObject };
		Button(go, "HangerControler", 0.12f, 0.05f, 90f);
		Button(go, "Home", 0.32f, 0.05f, 90f);
		ShowAdd ad = go.AddComponent<ShowAdd>();
		ad.showAdd = false;
		return Prefab(go);
	}

	static GameObject PauseScreen()
	{
		PauseScreenGuiItemManager screen = NewScreen<PauseScreenGuiItemManager>("PauseScreen");
		GameObject go = screen.gameObject;
		Text(go, "PausedText", 0.4f, 0.8f, "Paused");
		Button(go, "ResumeButton", 0.5f, 0.6f);
		Button(go, "MainMenuButton", 0.5f, 0.5f);
		Button(go, "MapButon", 0.5f, 0.4f);
		return Prefab(go);
	}

	static GameObject ToolBoxScreen()
	{
		ToolBoxGuiItemManager screen = NewScreen<ToolBoxGuiItemManager>("ToolBoxScreen");
		GameObject go = screen.gameObject;
		string[] baits = { "Worm", "Cricket", "Minnow", "Spinner", "Jig", "Squid" };
		// Each name array is paired with textures built by Textures from the same names, so index
		// i names and shows the same tool.
		screen._RodNameArray = Rods;
		screen._ReelNameArray = Reels;
		screen._BaitNameArray = baits;
		screen._RodTextures = Textures(Rods);
		screen._ReelTextures = Textures(Reels);
		screen._BaitTextures = Textures(baits);
		screen._BaitButtonNormalTexture = Tex("bait tab");
		screen._BaitButtonSelectedTexture = Tex("bait tab selected");
		screen._RodButtonNormalTexture = Tex("rod tab");
		screen._RodButtonSelectedTexture = Tex("rod tab selected");
		screen._ReelButtonNormalTexture = Tex("reel tab");
		screen._ReelButtonSelectedTexture = Tex("reel tab selected");
		screen._LockNormalTexture = Tex("locked");
		screen._LockUnlockTexture = Tex("unlocked");
		// Six button textures in pairs: select, selected and buy, each followed by its pressed
		// form.
		screen._ButtonTextures = new Texture2D[] { Tex("select"), Tex("select pressed"), Tex("selected"), Tex("selected pressed"), Tex("buy"), Tex("buy pressed") };
		screen._reelMat = Mat("reel");
		screen._BaitButton = Button(go, "BaitButton", 0.2f, 0.85f, 120f);
		screen._RodButton = Button(go, "RodButton", 0.5f, 0.85f, 120f);
		screen._ReelButton = Button(go, "ReelButton", 0.8f, 0.85f, 120f);
		screen._GuiImageToolBox = new GUITexture[6];
		screen._ObjectName = new GUIText[6];
		screen._Locks = new GUITexture[6];
		screen._PurchaseButtonCoinText = new GUIText[6];
		screen._PurchaseCoinButtons = new GUIItemButton[6];
		screen._PurchaseButton = new GameObject[6];
		// Six slots, Obj1 to Obj6, in three columns and two rows. For example, i 4 sits at (0.5,
		// 0.4), with its lock up and to the right and its name, button and price below.
		for (int i = 0; i < 6; i++)
		{
			float x = 0.2f + 0.3f * (i % 3);
			float y = 0.7f - 0.3f * (i / 3);
			screen._GuiImageToolBox[i] = Image(go, "Obj" + (i + 1) + "Image", x, y, 100f, 80f, "");
			screen._Locks[i] = Image(go, "Obj" + (i + 1) + "Lock", x + 0.1f, y + 0.06f, 30f, 30f, "locked");
			screen._ObjectName[i] = Text(go, "Obj" + (i + 1) + "Name", x - 0.1f, y - 0.06f, "");
			screen._PurchaseCoinButtons[i] = Button(go, "Obj" + (i + 1) + "ToolBoxButton", x, y - 0.12f, 110f, 40f);
			// The same button is stored twice, once as its component and once as its object.
			screen._PurchaseButton[i] = screen._PurchaseCoinButtons[i].gameObject;
			screen._PurchaseButtonCoinText[i] = Text(go, "Obj" + (i + 1) + "Price", x - 0.1f, y - 0.16f, "10 Coins");
		}
		// A GuiTextManager in ToolBox mode is handed the single Coins text.
		GuiTextManager coins = go.AddComponent<GuiTextManager>();
		coins._CurrentScreen = GuiTextManager._ScreenType.ToolBox;
		coins._DisplayText = new GUIText[] { Text(go, "Coins", 0.1f, 0.96f, "") };
		Button(go, "AddCoins", 0.8f, 0.12f, 120f);
		Button(go, "CoinShopButton", 0.5f, 0.12f, 120f);
		Button(go, "BackButton", 0.2f, 0.12f, 120f);
		return Prefab(go);
	}

	static GameObject CoinStoreScreen(string psName, bool pbFromPlaces)
	{
		ShopScreenGUIItemManager screen = NewScreen<ShopScreenGUIItemManager>(psName);
		GameObject go = screen.gameObject;
		// _eniv records which copy this is; the copy opened from the places screen gets
		// BackButton1 instead of BackButton.
		screen._eniv = pbFromPlaces;
		string[] packs = { "100 coins", "300 coins", "500 coins", "2000 coins", "5000 coins" };
		screen._MoneyValuse = new GUIText[5];
		for (int i = 0; i < 5; i++)
		{
			// Five rows 0.12 apart, going down from 0.8. Each row holds pack i's button, its coin
			// amount and a price that starts as "$4.99".
			float y = 0.8f - 0.12f * i;
			Button(go, "Shop" + (i + 1), 0.3f, y, 200f, 60f);
			Text(go, "Shop" + (i + 1) + "Coins", 0.1f, y + 0.02f, packs[i]);
			screen._MoneyValuse[i] = Text(go, "Shop" + (i + 1) + "Price", 0.7f, y, "$4.99");
		}
		screen._text = Text(go, "RemoveAdsText", 0.1f, 0.2f, "Any coin pack also removes the ads").transform;
		screen._coins = Text(go, "Coins", 0.1f, 0.95f, "");
		// A ResizeText on the coins text is pointed back at that text and flagged as a coins text.
		ResizeText size = screen._coins.gameObject.AddComponent<ResizeText>();
		size._coinstext = screen._coins;
		size._coinsText = true;
		Button(go, pbFromPlaces ? "BackButton1" : "BackButton", 0.2f, 0.08f, 120f);
		return Prefab(go);
	}

	static GameObject QuestScreen()
	{
		QuestScreenGuiItemManager screen = NewScreen<QuestScreenGuiItemManager>("QuestScreen");
		GameObject go = screen.gameObject;
		screen._UncompletedTexture = Tex("empty box");
		screen._CompletedTexture = Tex("tick");
		screen._QuestText = new GUIText[5];
		screen._QuestCheck = new GUITexture[5];
		// Five rows of quest text and check image, 0.1 apart, going down from 0.8.
		for (int i = 0; i < 5; i++)
		{
			screen._QuestText[i] = Text(go, "Quest" + (i + 1), 0.1f, 0.8f - 0.1f * i, "");
			screen._QuestCheck[i] = Image(go, "Quest" + (i + 1) + "Check", 0.85f, 0.8f - 0.1f * i, 40f, 40f, "empty box");
		}
		Button(go, "BackButton", 0.5f, 0.1f);
		return Prefab(go);
	}

	static GameObject EmptyScreen()
	{
		return Prefab(NewScreen<EmptyScreenGuiItemManager>("EmptyScreen").gameObject);
	}

	static GameObject GameOverScreen()
	{
		GameOverScreenGUiItemManager screen = NewScreen<GameOverScreenGUiItemManager>("GameOverScreen");
		GameObject go = screen.gameObject;
		// ShowCamera returns a separate prefab, kept in the screen's field rather than parented to
		// it.
		screen._ShowFishCamera = ShowCamera("ShowFishCamera");
		Text(go, "CaughtText", 0.3f, 0.9f, "You caught");
		GuiTextManager texts = go.AddComponent<GuiTextManager>();
		texts._CurrentScreen = GuiTextManager._ScreenType.GameOver;
		// In this order: FishName, FishWeight, BestWeight.
		texts._DisplayText = new GUIText[]
		{
			Text(go, "FishName", 0.3f, 0.85f, ""), Text(go, "FishWeight", 0.3f, 0.35f, ""), Text(go, "BestWeight", 0.3f, 0.3f, "")
		};
		GUITexture coins = Image(go, "CoinsImage", 0.85f, 0.95f, 50f, 50f, "coins");
		screen._coinsimage = coins.transform;
		// Unlike on the pause button, the entry and exit animations are added to the coins image
		// here.
		screen._coinsentry = coins.gameObject.AddComponent<MenuItemEntryAnim>();
		screen._coinsExit = coins.gameObject.AddComponent<MenuItemExitAnim>();
		screen._keepButton = Button(go, "Keep", 0.3f, 0.15f, 140f).transform;
		screen._releaseButton = Button(go, "Release", 0.7f, 0.15f, 140f).transform;
		ShowAdd ad = go.AddComponent<ShowAdd>();
		ad.showFullAdd = true;
		ad._gameover = true;
		return Prefab(go);
	}

	static GameObject GameOverCollectionScreen()
	{
		GameOverCollectionScreenGuiItemManager screen = NewScreen<GameOverCollectionScreenGuiItemManager>("GameOverCollectionScreen");
		GameObject go = screen.gameObject;
		screen._ShowFishCamera = ShowCamera("ShowItemCamera");
		Text(go, "FoundText", 0.3f, 0.9f, "You found");
		screen._ObjectName = Text(go, "ObjectName", 0.3f, 0.85f, "");
		Button(go, "AddToCollection", 0.5f, 0.15f, 240f);
		return Prefab(go);
	}

	static GameObject ShowCamera(string psName)
	{
		// Created with new GameObject rather than Obj, placed at (0, 40, -6) and given depth 1.
		GameObject camera = new GameObject(psName);
		camera.AddComponent<Camera>().depth = 1f;
		camera.transform.position = new Vector3(0f, 40f, -6f);
		return Prefab(camera);
	}

	static GameObject TrophyScreen()
	{
		TrophyScreenGuiItemManager screen = NewScreen<TrophyScreenGuiItemManager>("TrophyScreen");
		screen._arrayOfGameObject = new List<GameObject>();
		Text(screen.gameObject, "TrophyTitle", 0.35f, 0.9f, "Trophies");
		// No Prefab here: callers parent their views under the screen first and make the prefab
		// themselves.
		return screen.gameObject;
	}

	static GameObject CollectionScreen()
	{
		CollectionScreenGuiitemManager screen = NewScreen<CollectionScreenGuiitemManager>("CollectionScreen");
		GameObject go = screen.gameObject;
		Anim(Text(go, "CollectionTitle", 0.35f, 0.9f, "Collection").gameObject);
		screen._selectedTexture = new Texture2D[] { Tex("dot"), Tex("dot selected") };
		// Nine page dots, Page1 to Page9, 0.05 apart from x 0.3; the two textures are the plain
		// and the selected dot.
		screen._point1 = new GUITexture[9];
		for (int i = 0; i < 9; i++)
		{
			screen._point1[i] = Image(go, "Page" + (i + 1), 0.3f + 0.05f * i, 0.2f, 16f, 16f, "dot");
		}
		return go;
	}

	// The popups of GameManager._PopUpSubScreen: they show for a moment and go by themselves.
	static GameObject[] PopUps()
	{
		// Six popups in this order, each with an image animated at 0.6 and its message.
		return new GameObject[]
		{
			PopUp("LineSnappedPopUp", "The line snapped!"), PopUp("FishNotCaught", "Too soon, no fish on the hook"),
			PopUp("FishEscapedPopUp", "The fish escaped"), PopUp("BigCatchPopUp", "Big catch!"),
			PopUp("TreasurePopUp", "Treasure!"), PopUp("GotItemPopUp", "You got an item")
		};
	}

	static GameObject PopUp(string psName, string psMessage)
	{
		PowerUpSubscreenGuiItemanager popUp = NewScreen<PowerUpSubscreenGuiItemanager>(psName);
		Anim(Image(popUp.gameObject, psName + "Image", 0.5f, 0.55f, 320f, 160f, psName).gameObject, 0.6f);
		Text(popUp.gameObject, psName + "Text", 0.25f, 0.55f, psMessage);
		return Prefab(popUp.gameObject);
	}

	static GameObject AwardPopUp()
	{
		PowerUpSubscreenGuiItemanager popUp = NewScreen<PowerUpSubscreenGuiItemanager>("QuestCompletedPopUp");
		popUp._questcom = true;
		Anim(Image(popUp.gameObject, "QuestCompletedImage", 0.5f, 0.55f, 320f, 160f, "quest completed").gameObject, 0.6f);
		Text(popUp.gameObject, "QuestCompletedText", 0.25f, 0.6f, "Quest completed!");
		QuestShowText quest = popUp.gameObject.AddComponent<QuestShowText>();
		quest._questText = Text(popUp.gameObject, "QuestName", 0.25f, 0.5f, "");
		return Prefab(popUp.gameObject);
	}

	// The manager the game instantiates for each round: it shows the reel sub screen by itself.
	static GameObject GuiSubScreenManager()
	{
		// The reel screen gets a GuiTextManager in GamePlay mode that is handed the LineDistance
		// text, whose changefontSize starts at 20.
		GamePlaySubScreenReelManager screen = NewScreen<GamePlaySubScreenReelManager>("GamePlaySubScreenReel");
		GuiTextManager distance = screen.gameObject.AddComponent<GuiTextManager>();
		distance._CurrentScreen = GuiTextManager._ScreenType.GamePlay;
		distance._DisplayText = new GUIText[] { Text(screen.gameObject, "LineDistance", 0.05f, 0.88f, "") };
		changefontSize size = distance._DisplayText[0].gameObject.AddComponent<changefontSize>();
		size._t1 = distance._DisplayText[0];
		size._currentfontSize = 20;
		GameObject reel = new GameObject("ReelHandle");
		reel.transform.parent = screen.transform;
		// The y is counted from the top edge as Screen.height minus ReelScreenPoint.y, so on a
		// 480-pixel screen a point at y 100 becomes 380.
		reel.transform.localPosition = new Vector3(ReelScreenPoint.x, Screen.height - ReelScreenPoint.y, 0f);
		RotateTexture handle = reel.AddComponent<RotateTexture>();
		handle.texture = Tex("reel handle");
		handle.size = new Vector2(200f, 200f);
		// The reel screen is made a prefab, then listed as the only screen of its own
		// ScreenManager, which starts on it by name.
		Prefab(screen.gameObject);
		GameObject manager = new GameObject("GuiSubScreenManager");
		ScreenManager screens = manager.AddComponent<ScreenManager>();
		screens._screens = new GameObject[] { screen.gameObject };
		screens._firstScreen = screen.name;
		return Prefab(manager);
	}

	// The 3D views of the trophies and collections screen, and its own popup screen manager.
	static GameObject CollectionAndTrophiesScreen()
	{
		CollectionsAndTrophiesGUIItemsManager screen = NewScreen<CollectionsAndTrophiesGUIItemsManager>("CollectionAndTrophiesGUIItems");
		GameObject go = screen.gameObject;
		screen._ButtonImages = new Texture2D[] { Tex("collection tab"), Tex("collection tab selected"), Tex("trophies tab") };
		screen._CollectionButton = Button(go, "CollectionButton", 0.3f, 0.95f, 160f);
		screen._TrophiesButton = Button(go, "TrophiesButton", 0.7f, 0.95f, 160f);
		Button(go, "BackButton", 0.15f, 0.06f, 100f);
		// One trophy screen prefab is shared by the trophy camera and the popup screen manager.
		GameObject trophies = Prefab(TrophyScreen());
		screen._CollectionCam1 = TrophyCamera(trophies);
		screen._CollectionCamera2 = CollectionCamera();
		GameObject background = new GameObject("CollectionBackgroundCamera");
		// Depth -2 makes the background draw before cameras of higher depth.
		background.AddComponent<Camera>().depth = -2f;
		background.transform.position = new Vector3(0f, -60f, -10f);
		screen.CollectionCamera3 = Prefab(background);
		// Unlike on the menu screens, the collection items and trophy fish stay separate prefabs
		// here, not parented under the screen.
		screen._CollectionParentObj = CollectionItems();
		screen._TrophiesParentObj = TrophyFish();
		GameObject manager = new GameObject("CollectionPopUpScreenManager");
		// The popup manager's two screens are the shared trophy screen and a new collection screen
		// prefab.
		manager.AddComponent<ScreenManager>()._screens = new GameObject[] { trophies, Prefab(CollectionScreen()) };
		screen._PopUpScreenManager = Prefab(manager);
		return Prefab(go);
	}
}
