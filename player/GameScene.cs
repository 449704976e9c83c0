/*
 * Builds the whole game scene in code and wires every manager, world object and prefab into the
 * fields of one GameManager and its helpers. Build first clears the texture cache and creates the
 * main camera, which ReelScreenPoint and the reel controller depend on. It then builds the
 * managers, the screen managers, the places, the fishing world and the levels, all between
 * UnityHost.BeginScene and EndScene. Objects are made through Obj and Model, and Model gives each
 * object its own Diffuse material. Tex hands out one shared blank texture per name, so two
 * materials built from the same name share a Texture2D. Prefab registers an object and returns
 * that same object, which the fields then keep.
 */
using UnityEngine;
using System.Collections.Generic;

// Builds the game's scene, as the Unity scene of the game would hold it: the managers, the screen
// managers with their screen prefabs, the fishing world with the prefabs a round instantiates, the
// places with their decor and the level data. Art is blank placeholder textures.
public static partial class GameScene
{
	// Where the rope of a cast starts, ends (the bait), and where the reeled fish is pulled to.
	static readonly Vector3 RopeStart = new Vector3(-1.84f, -3.5f, 4f);
	/// <summary>
	/// Each of the 20 target slots is created here; their colliders keep this x and z but sit at y
	/// -3.5, the height of the water object and RopeStart.
	/// </summary>
	static readonly Vector3 BaitPoint = new Vector3(-1.84f, -6f, 26f);
	/// <summary>
	/// DisPoint is placed here: the bait's x, but at z 0 instead of 26.
	/// </summary>
	static readonly Vector3 PullPoint = new Vector3(-1.84f, -6f, 0f);
	static readonly Vector3 ThrowPoint = new Vector3(-1.84f, 2.906912f, -0.7861195f);
	/// <summary>
	/// Used both to place the Reel object and, projected through the main camera, for
	/// ReelScreenPoint, so moving the reel keeps both in step.
	/// </summary>
	static readonly Vector3 ReelPosition = new Vector3(0.8f, 0.5f, -5f);
	// The tool box's rods and reels, in the order of PlayerPrefs RodObjectState0.. / ReelObjectState0..
	static readonly string[] Rods = { "Bamboo Rod", "Fibre Rod", "Carbon Rod", "Telescopic Rod", "Surf Rod", "Pro Rod" };
	static readonly string[] Reels = { "Basic Reel", "Spin Reel", "Bait Reel", "Fly Reel", "Trolling Reel", "Pro Reel" };

	/// <summary>
	/// Keyed by texture name; Build clears it first, so a second Build makes fresh textures instead
	/// of reusing those of the earlier scene.
	/// </summary>
	static Dictionary<string, Texture2D> sTextures = new Dictionary<string, Texture2D>();
	static Camera sMainCamera;

	public static Vector3 ReelScreenPoint
	{
		// sMainCamera is only set inside Build, so this property can be read only after Build has
		// run.
		get { return sMainCamera.WorldToScreenPoint(ReelPosition); }
	}

	public static void Build()
	{
		sTextures.Clear();
		UnityHost.BeginScene();
		GameObject camera = Obj("Main Camera", null, 0f, 3f, -10f);
		// The MainCamera tag is what Unity's Camera.main looks up.
		camera.tag = "MainCamera";
		camera.transform.eulerAngles = new Vector3(10f, 0f, 0f);
		// Stored before FishingWorld runs, because FishingWorld gives this camera to the
		// ReelControler.
		sMainCamera = camera.AddComponent<Camera>();

		GameManager game = Obj("GameManager", null, 0f, 0f, 0f).AddComponent<GameManager>();
		Obj("EventManager", null, 0f, 0f, 0f).AddComponent<EventManager>();
		Obj("GUIManager", null, 0f, 0f, 0f).AddComponent<GUIManager>();
		Obj("ScoreManager", null, 0f, 0f, 0f).AddComponent<ScoreManager>();
		game._objectStorage = Obj("ObjectStorage", null, 0f, 0f, 0f).AddComponent<ObjectStorage>();
		Obj("GuiItemButtonManager", null, 0f, 0f, 0f).AddComponent<GuiItemButtonManager>();
		Obj("InputHandler", null, 0f, 0f, 0f).AddComponent<InputHandler>();
		Obj("ExternalInterfaceHandler", null, 0f, 0f, 0f).AddComponent<ExternalInterfaceHandler>();
		Sounds();
		Coins();
		Quests();

		ScreenManager screens = Obj("ScreenManager", null, 0f, 0f, 0f).AddComponent<ScreenManager>();
		screens._screens = MainScreens();
		screens._firstScreen = "LoadingScreen";
		// The same ScreenManager goes into both fields.
		game._screenmanagervar = screens;
		game._screenManager = screens;
		// Pop-ups get a second ScreenManager with its own screen list and no first screen set
		// here.
		game._PopUpSubScreen = Obj("PopUpScreenManager", null, 0f, 0f, 0f).AddComponent<ScreenManager>();
		game._PopUpSubScreen._screens = PopUps();
		game._GuiReelSubScreen = GuiSubScreenManager();
		MoveCamPos view = Obj("CollectionView", null, 0f, -40f, -10f).AddComponent<MoveCamPos>();
		// mcam points at the view's own transform, placed 40 units below the scene.
		view.mcam = view.transform;

		// Places, FishingWorld and Levels each fill fields of the same GameManager.
		Places(game);
		FishingWorld(game);
		Levels(game);
		UnityHost.EndScene();
	}

	static void Sounds()
	{
		SoundControll sound = Obj("SoundControll", null, 0f, 0f, 0f).AddComponent<SoundControll>();
		// The three sources sit on children of the SoundControll object. The effects source does
		// not loop because PlaySfx uses PlayOneShot on it.
		sound._sfxAudioSource = Obj("Effects", sound.gameObject, 0f, 0f, 0f).AddComponent<AudioSource>();
		sound._bgAudioSource = Obj("Music", sound.gameObject, 0f, 0f, 0f).AddComponent<AudioSource>();
		sound._bgAudioSource.loop = true;
		sound._wheelAudioSource = Obj("ReelSound", sound.gameObject, 0f, 0f, 0f).AddComponent<AudioSource>();
		sound._wheelAudioSource.loop = true;
		sound._wheelAudioSource.clip = Clip("reel");
		// The order of this array is the index PlaySfx takes.
		sound._sfxClips = new AudioClip[] { Clip("click"), Clip("splash"), Clip("coin"), Clip("game over") };
		sound._bgClips = new AudioClip[]
		{
			Clip("menu music"), Clip("pond music"), Clip("lake music"), Clip("sea music"), Clip("beach music"),
			Clip("deep sea music"), Clip("river music")
		};
	}

	static void Coins()
	{
		CoinsManager coins = Obj("CoinsManager", null, 0f, 0f, 0f).AddComponent<CoinsManager>();
		// The coin camera sits at y -17, between the coins' start at y -20 and their target at y
		// -14. CoinsManager.GenCoins spaces up to five coins by -0.5, so coin 4 starts at y -22.
		coins._coinCamera = Obj("CoinCamera", null, 0f, -17f, -8f);
		// Depth 3 is the highest set in this file, above GameOverObjectCamera's 2, so the coins
		// draw over it.
		coins._coinCamera.AddComponent<Camera>().depth = 3f;
		// Stays off until GenCoins switches it on.
		coins._coinCamera.SetActive(false);
		GameObject coin = Model("Coin", null, Vector3.zero, "coin");
		coin.AddComponent<MoveCoins>()._speed = 6f;
		coins._coinObject = Prefab(coin);
		coins._coinsStartPoint = new Vector3(0f, -20f, 0f);
		coins._coinsTargetPoint = new Vector3(0f, -14f, 0f);
	}

	static void Quests()
	{
		QuestCoinsManager quests = Obj("QuestCoinsManager", null, 0f, 0f, 0f).AddComponent<QuestCoinsManager>();
		quests._eniv = new Environment[9];
		for (int i = 0; i < 9; i++)
		{
			quests._eniv[i] = new Environment();
			// Each of the nine environments gets its own array, so changing one environment's
			// awards leaves the others as they are.
			quests._eniv[i]._awardedCoinsValue = new int[] { 50, 100, 150, 200, 250 };
		}
		quests._awardedPopUp = AwardPopUp();
	}

	// The menu's background and the nine places, each with decor that moves by itself.
	static void Places(GameManager game)
	{
		GameObject menu = Obj("MenuEnv", null, 0f, 0f, 0f);
		// ActiveEnv starts out pointing at the menu background.
		Obj("ActiveEnv", null, 0f, 0f, 0f).AddComponent<ActiveEnv>()._env = menu.transform;
		Model("MenuBoat", menu, new Vector3(-2f, -0.15f, 8f), "boat").AddComponent<BobbingBoat>();
		GameObject menuFish = Model("MenuFish", menu, new Vector3(1f, 1f, 0f), "big fish");
		menuFish.AddComponent<SphereCollider>().radius = 1f;
		menuFish.AddComponent<ReelRotation>();
		game._bg = Model("Background", null, new Vector3(0f, 5f, 40f), "sky").transform;

		// One GameObject per place, all inactive, so no place's decor shows until it is switched
		// on elsewhere.
		game._Enviroment = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			game._Enviroment[i] = Obj("Eniv" + i, null, 0f, 0f, 0f);
			game._Enviroment[i].SetActive(false);
		}
		// _Enviroment order: sea, lake, pond, river, beach, deep sea, amazon, nile, great barrier reef
		Model("Boat", game._Enviroment[0], new Vector3(3f, -0.15f, 15f), "fishing boat").AddComponent<BobbingBoat>();
		Decor<rotateground>(game._Enviroment[0], "Seagull", new Vector3(2f, 3.2f, 2f), "seagull");
		FishAnimationSpeed swimmer = Decor<FishAnimationSpeed>(game._Enviroment[1], "SwimmingFish", new Vector3(0f, 1f, 6f), "small fish");
		swimmer._fishSpeed = 0.5f;
		swimmer._bubble = true;
		// Two bubble prefabs are made, starting at x 0.2 and x 0.6.
		swimmer._bubbleObject = new GameObject[] { Bubble(0.2f), Bubble(0.6f) };
		Decor<UIBobing>(game._Enviroment[1], "Duck", new Vector3(-3f, -0.1f, 10f), "duck")._waveheight = 0.1f;
		Decor<RandomMoment>(game._Enviroment[2], "LilyPad", new Vector3(2f, -0.15f, 9f), "lily pad");
		Decor<MyBezier>(game._Enviroment[2], "Dragonfly", new Vector3(0f, 1f, 5f), "dragonfly");
		ChangeImage reeds = Decor<ChangeImage>(game._Enviroment[2], "Reeds", new Vector3(-4f, 0f, 12f), "reeds 1");
		reeds._Object = reeds.transform;
		// Tex caches by name, so "reeds 1" here is the same Texture2D that Model put on the reeds'
		// material at start.
		reeds._image = new Texture[] { Tex("reeds 1"), Tex("reeds 2"), Tex("reeds 3") };
		reeds._delay = 0.5f;
		Decor<RotateObject>(game._Enviroment[3], "FloatingLog", new Vector3(3f, -0.2f, 14f), "log")._eCurrentRotation = RotateObject._eRotationType.YRotation;
		Decor<AnimatedUVs>(game._Enviroment[3], "Current", new Vector3(0f, -0.3f, 20f), "river current");
		ObjectAnimation palm = Decor<ObjectAnimation>(game._Enviroment[4], "Palm", new Vector3(4f, 2f, 18f), "palm");
		palm._endingPoint = new Vector3(1.05f, 1.05f, 1f);
		Decor<UIBobing>(game._Enviroment[5], "Jellyfish", new Vector3(-2f, -1f, 8f), "jellyfish")._waveheight = 0.1f;
		Model("Ship", game._Enviroment[5], new Vector3(4f, -0.15f, 25f), "ship").AddComponent<BobbingBoat>();
		Decor<rotateground>(game._Enviroment[6], "Parrot", new Vector3(1f, 3.2f, 3f), "parrot");
		Decor<RandomMoment>(game._Enviroment[7], "Felucca", new Vector3(3f, -0.15f, 16f), "felucca");
		Decor<MyBezier>(game._Enviroment[8], "Turtle", new Vector3(0f, -1f, 7f), "turtle");
		Decor<AnimatedUVs>(game._Enviroment[8], "Coral", new Vector3(-3f, -2f, 12f), "coral");
	}

	/// <summary>
	/// Builds a textured Model under the place and adds one component of type T. It returns that
	/// component so the caller can set its fields; the object itself is reachable through its
	/// gameObject.
	/// </summary>
	static T Decor<T>(GameObject place, string psName, Vector3 pPosition, string psTexture) where T : Component
	{
		return Model(psName, place, pPosition, psTexture).AddComponent<T>();
	}

	static GameObject Bubble(float pfX)
	{
		// The bubble starts at y -1, the same as its _minY, and moves at 0.2 toward _maxY 0.
		BubbleMoment bubble = Model("Bubble", null, new Vector3(pfX, -1f, 6f), "bubble").AddComponent<BubbleMoment>();
		bubble._speed = 0.2f;
		bubble._minY = -1f;
		bubble._maxY = 0f;
		Model("BubbleSphere", bubble.gameObject, Vector3.zero, "bubble");
		// _bubble refers to the bubble's own object, which is then registered as a prefab. Each
		// call makes a new one.
		bubble._bubble = bubble.gameObject;
		return Prefab(bubble.gameObject);
	}

	static void FishingWorld(GameManager game)
	{
		// This one material is shared by GameManager, the water's renderer and
		// ChangeWaterMaterial, so ChangeWaterTexture and ChangeWaterColor change what the water
		// shows.
		Material water = Mat("water");
		game._WaterMaterial = water;
		game._WaterDefaultColor = new Color(0.2f, 0.5f, 0.8f);
		game._WaterColor = new Color[9];
		for (int i = 0; i < 9; i++)
		{
			// Only red varies with the place: index 0 gives (0, 0.4, 0.7) and index 8 gives (0.8,
			// 0.4, 0.7).
			game._WaterColor[i] = new Color(0.1f * i, 0.4f, 0.7f);
		}
		GameObject waterObject = Obj("Water", null, 0f, -3.5f, 20f);
		waterObject.AddComponent<MeshRenderer>().sharedMaterial = water;
		game._Water = waterObject;
		ChangeWaterMaterial looks = waterObject.AddComponent<ChangeWaterMaterial>();
		looks._waterMaterial = water;
		string[] places = { "pond", "lake", "beach", "river", "sea", "deep sea", "nile", "amazon", "reef" };
		looks._waterTextures = new Texture[9];
		looks._waterColors = new Color[9];
		for (int i = 0; i < 9; i++)
		{
			looks._waterTextures[i] = Tex(places[i] + " water");
			// Here green varies instead: index 3 gives (0.1, 0.3, 0.6).
			looks._waterColors[i] = new Color(0.1f, 0.1f * i, 0.6f);
		}
		game._ChangeWaterScript = looks;
		// Index 0 costs nothing.
		game._iEnviromentUnlockCost = new int[] { 0, 100, 250, 150, 200, 300, 400, 500, 600 };

		// the rod, its tip and the reel
		game._RodTextures = Textures(Rods);
		game._ReelTextures = Textures(Reels);
		// The rod's texture, "Bamboo Rod", is the same cached object as _RodTextures[0].
		GameObject rod = Model("FishingRod", null, new Vector3(-1.84f, 1.5f, -2f), "Bamboo Rod");
		rod.AddComponent<StickHandler>();
		game._rodMoment = rod.AddComponent<RodMoment>();
		game._Stick = rod;
		// The tip sits at local (0, 1.4, 1.2) on the rod. The thread prefab uses the same offset.
		GameObject tip = Obj("Cube1", rod, 0f, 1.4f, 1.2f);
		game._secondObjectactive = tip.transform;
		GameObject reel = Obj("Reel", null, ReelPosition.x, ReelPosition.y, ReelPosition.z);
		ReelControler reelControl = reel.AddComponent<ReelControler>();
		reelControl.camera = sMainCamera;
		GameObject reelModel = Model("ReelModel", reel, Vector3.zero, "Basic Reel");
		reelControl._ReelObject = reelModel.transform;
		game._reel = reelModel.transform;
		game._Reel = reel;
		game._mReelMat = Mat("reel");
		// Rod and reel are built inactive.
		rod.SetActive(false);
		reel.SetActive(false);

		// the cast: the thrown bait "Object", the line drawn to it, the thread, the hook, the rope
		GameObject thrown = Model("Object", null, ThrowPoint, "bait");
		// Kinematic, so physics does not move the thrown bait.
		thrown.AddComponent<Rigidbody>().isKinematic = true;
		Inputcontroll cast = thrown.AddComponent<Inputcontroll>();
		game._throwPoint = thrown.transform;
		game._throwPointPos = Obj("ThrowPointPos", null, ThrowPoint.x, ThrowPoint.y, ThrowPoint.z).transform;
		// FinalPos shares ThrowPoint's x and y, but z is 12.
		cast._finalpos = Obj("FinalPos", null, ThrowPoint.x, ThrowPoint.y, 12f).transform;
		cast._objectTraget = Obj("ObjectTarget", null, ThrowPoint.x, ThrowPoint.y, ThrowPoint.z).transform;
		cast._parrent = Obj("RopeParent", null, 0f, 0f, 0f);
		// RopeParent is at the origin, so RopeStart's local position equals its world position.
		cast._t1 = Obj("RopeStart", cast._parrent, RopeStart.x, RopeStart.y, RopeStart.z).transform;
		cast._ropegen = new GameObject[] { Rope() };
		cast._ropemaxLimit = new float[] { 30f, 30f, 34f, 30f, 32f };
		cast._envBaseFishSpeed = new float[] { 1f, 1f, 1.2f, 1f, 1.1f };
		cast._envBaseFishShakeSpeed = new float[] { 1f, 1f, 1.5f, 1f, 1.2f };
		GameObject splash = Model("WaterSplash1", null, Vector3.zero, "splash");
		// The splash prefab keeps its renderer but starts with it switched off.
		splash.renderer.enabled = false;
		cast._splashWater = Prefab(splash);
		cast._waterSplashAfterFishCatching = Particles("SplashDrops", false);
		// A plain GameObject with no MeshRenderer, since the line needs no material.
		GameObject line = new GameObject("RodThrow");
		line.AddComponent<Example>().lengthOfLineRenderer = 2;
		cast._rodthrow = Prefab(line);

		CurrentTargetSelection targets = Obj("CurrentTargetSelection", null, 0f, 0f, 0f).AddComponent<CurrentTargetSelection>();
		GameObject bait = Model("Bait", null, Vector3.zero, "bait");
		bait.AddComponent<Rigidbody>().isKinematic = true;
		// The returned value is not needed because Prefab returns bait itself, which the loop
		// below stores.
		Prefab(bait);
		targets._targetObject = new GameObject[20];
		targets._creationPoint = new Vector3[20];
		targets._colliderPos = new Vector3[20];
		targets._angle = new Vector3[20];
		for (int i = 0; i < 20; i++)
		{
			// All 20 slots reference the one bait prefab and the same creation point. _angle is
			// left at zero vectors.
			targets._targetObject[i] = bait;
			targets._creationPoint[i] = BaitPoint;
			targets._colliderPos[i] = new Vector3(BaitPoint.x, -3.5f, BaitPoint.z);
		}
		targets._colliderObject = Obj("TargetCollider", null, 0f, 0f, 0f).transform;

		game._ThreadObject = Thread();
		GameObject powerBar = Model("PowerBar", null, new Vector3(-2.5f, 0f, -6f), "power bar");
		PowerBarManager power = powerBar.AddComponent<PowerBarManager>();
		power._minPoint = 14f;
		// The power bar's range runs from 14 to 19.
		power._maxpoint = 19f;
		game._PowerBar = Prefab(powerBar);
		game._disPoint = Obj("DisPoint", null, PullPoint.x, PullPoint.y, PullPoint.z).transform;
		game._target = Obj("ThrowTarget", null, ThrowPoint.x, -3.5f, 12f).transform;
		game._point = Obj("Point", null, 0f, 0f, 0f).transform;
		// The collider box sits out of view at (0, -30, -30).
		GameObject box = Obj("cubeCollider", null, 0f, -30f, -30f);
		box.AddComponent<BoxCollider>();
		box.AddComponent<cubeCollider>();
		ObjectMoving moving = Obj("ObjectMoving", null, -1.84f, -3.5f, 20f).AddComponent<ObjectMoving>();
		// Start and target share x -1.84 and y -3.5, so the object moves only along z, from 20 to
		// 4: 16 units at speed 2.
		moving._targetPos = RopeStart;
		moving._speed = 2f;
		StrengthBars(game);
		GameObject showCamera = Obj("GameOverObjectCamera", null, 0f, 40f, -6f);
		game._GameOverObjectCamera = showCamera.AddComponent<Camera>();
		// Depth 2 draws this camera above the main camera and below the coin camera's 3.
		game._GameOverObjectCamera.depth = 2f;
	}

	static GameObject Rope()
	{
		GameObject rope = new GameObject("Rope");
		RopeScript script = rope.AddComponent<RopeScript>();
		rope.rigidbody.isKinematic = true;
		script.resolution = 0.5f;
		script._firstObjectLengeth = 8;
		// Twenty slots each; every link starts with mass 1 and has a low value of 0.5.
		script._disablerigid = new DisableRigidBody[20];
		script._jointHandler = new ThreadJointsHandler[20];
		script._startmassValue = new float[20];
		script._lowmassValue = new float[20];
		for (int i = 0; i < 20; i++)
		{
			script._startmassValue[i] = 1f;
			script._lowmassValue[i] = 0.5f;
		}
		// The twist limits are symmetric at ±20, matching swing1Limit.
		script.lowTwistLimit = -20f;
		script.highTwistLimit = 20f;
		script.swing1Limit = 20f;
		script._currentmaterial = new PhysicMaterial("Rope");
		return Prefab(rope);
	}

	static GameObject Thread()
	{
		// Placed at the same offset as the rod tip at (0, 1.4, 1.2).
		GameObject thread = Model("Thread", null, new Vector3(0f, 1.4f, 1.2f), "line");
		ThreadHandler handler = thread.AddComponent<ThreadHandler>();
		handler._HookParent = Obj("HookPoint", thread, 0f, 0f, 1f).transform;
		handler._thread = Model("ThreadLine", thread, Vector3.zero, "line").transform;
		// _on and _thread point at the same ThreadLine transform.
		handler._on = handler._thread;
		GameObject hook = Obj("HookParentController", null, 0f, 0f, 0f);
		Model("Hook", hook, Vector3.zero, "hook");
		handler._Hook = Prefab(hook);
		// The cast drops use the Shuriken auto-destruct component. The splash after a catch uses
		// DestroyParticleManager.
		handler._p = Particles("CastDrops", true);
		return Prefab(thread);
	}

	static GameObject Particles(string psName, bool pbShuriken)
	{
		GameObject drops = Model(psName, null, Vector3.zero, "drops");
		// Both variants get a ParticleSystem with a 0.8 duration. Only the destroy component
		// differs.
		drops.AddComponent<ParticleSystem>().duration = 0.8f;
		if (pbShuriken)
		{
			drops.AddComponent<CFX_AutoDestructShuriken>();
		}
		else
		{
			drops.AddComponent<DestroyParticleManager>();
		}
		return Prefab(drops);
	}

	static void StrengthBars(GameManager game)
	{
		StrengthBar bars = Obj("StrengthBar", null, 0f, 0f, 0f).AddComponent<StrengthBar>();
		// The two bars are placed at x 100 and x 120, far from the play area around x -1.84, and
		// each has its own camera.
		GameObject line = Obj("LineBar", null, 100f, 0f, 0f);
		line.AddComponent<Camera>();
		bars._lineBar = line.transform;
		bars._lineTarget = Model("LineTarget", line, new Vector3(0f, 0f, 5f), "line tension").transform;
		// The line target starts with zero width. The fish target starts at 0.9.
		bars._lineTarget.localScale = new Vector3(0f, 1f, 1f);
		GameObject fish = Obj("FishBar", null, 120f, 0f, 0f);
		fish.AddComponent<Camera>();
		bars._fishBar = fish.transform;
		bars._fishTarget = Model("FishTarget", fish, new Vector3(0f, 0f, 5f), "fish strength").transform;
		bars._fishTarget.localScale = new Vector3(0.9f, 1f, 1f);
		bars._fishBarObject = Model("FishBarObject", fish, new Vector3(0f, 0.5f, 5f), "fish icon").transform;
		bars._fishStrengthPowerStopLimit = 0.75f;
		// Both bars are built inactive.
		line.SetActive(false);
		fish.SetActive(false);
		game._strengthbar = bars;
	}

	// Scene helpers

	static GameObject Obj(string psName, GameObject pParent, float x, float y, float z)
	{
		GameObject go = new GameObject(psName);
		if (pParent != null)
		{
			// The parent is set before localPosition, so x, y and z are relative to the parent.
			// With no parent they are world coordinates.
			go.transform.parent = pParent.transform;
		}
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Model(string psName, GameObject pParent, Vector3 pPosition, string psTexture)
	{
		GameObject go = Obj(psName, pParent, pPosition.x, pPosition.y, pPosition.z);
		// Each call makes a new material, so a colour change stays on one object. The texture,
		// though, is shared by every material with the same name.
		go.AddComponent<MeshRenderer>().sharedMaterial = Mat(psTexture);
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		UnityHost.MakePrefab(go);
		return go;
	}

	static Texture2D Tex(string psName)
	{
		Texture2D texture;
		if (!sTextures.TryGetValue(psName, out texture))
		{
			// A blank 2×2 texture, made once per name and cached.
			texture = new Texture2D(2, 2);
			texture.name = psName;
			sTextures[psName] = texture;
		}
		return texture;
	}

	static Texture[] Textures(string[] psNames)
	{
		Texture[] textures = new Texture[psNames.Length];
		for (int i = 0; i < psNames.Length; i++)
		{
			textures[i] = Tex(psNames[i]);
		}
		return textures;
	}

	static Material Mat(string psTexture)
	{
		Material material = new Material(Shader.Find("Diffuse"));
		material.name = psTexture;
		material.mainTexture = Tex(psTexture);
		return material;
	}

	static AudioClip Clip(string psName)
	{
		return AudioClip.Create(psName, 1, 1, 44100, false, false);
	}

	static T NewScreen<T>(string psName) where T : GUIItemsManager
	{
		return new GameObject(psName).AddComponent<T>();
	}

	static GUITexture Image(GameObject pScreen, string psName, float x, float y, float w, float h, string psTexture)
	{
		GameObject go = Obj(psName, pScreen, x, y, 0f);
		// With zero scale, a GUITexture's size comes only from pixelInset, and x and y act as
		// viewport coordinates.
		go.transform.localScale = Vector3.zero;
		GUITexture image = go.AddComponent<GUITexture>();
		// An empty name leaves the image without a texture instead of caching one under "".
		image.texture = psTexture.Length > 0 ? Tex(psTexture) : null;
		// The rectangle is centred on the position. The default button size of 180×48 gives
		// Rect(-90, -24, 180, 48).
		image.pixelInset = new Rect(-w / 2f, -h / 2f, w, h);
		return image;
	}

	static GUIText Text(GameObject pScreen, string psName, float x, float y, string psText)
	{
		GameObject go = Obj(psName, pScreen, x, y, 0f);
		go.transform.localScale = Vector3.zero;
		GUIText text = go.AddComponent<GUIText>();
		text.text = psText;
		text.fontSize = 20;
		return text;
	}

	static GUIItemButton Button(GameObject pScreen, string psName, float x, float y, float w = 180f, float h = 48f)
	{
		// The button's texture is named after the button itself. Hover reuses the normal texture,
		// and the pressed state uses the name plus " pressed".
		GUITexture image = Image(pScreen, psName, x, y, w, h, psName);
		GUIItemButton button = image.gameObject.AddComponent<GUIItemButton>();
		button._texNormalState = (Texture2D)image.texture;
		button._texHoverState = button._texNormalState;
		button._texSelectedState = Tex(psName + " pressed");
		Anim(image.gameObject);
		return button;
	}

	static void Anim(GameObject go, float pfDuration = 0.3f)
	{
		// Entry and exit animations share one duration, 0.3 seconds by default.
		go.AddComponent<MenuItemEntryAnim>()._duration = pfDuration;
		go.AddComponent<MenuItemExitAnim>()._duration = pfDuration;
	}
}
