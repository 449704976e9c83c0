/*
 * Fills the game's level data. LevelCatches gives each of nine places four fish and four items.
 * Levels turns each place into a LevelGen whose ObjectData entries point at one shared hookable
 * prefab per catch category, then adds the arrays of models shown on the game over screens. The
 * remaining builders make the collection and trophy views: each is a root at its own height (y -40
 * or -80) holding one TextMesh per entry, with a camera placed at the same height in front of it.
 * Every builder finishes through Prefab.
 */
using UnityEngine;
using System.Collections.Generic;

// The level data of the nine places (ObjectGenEditor), the fish and items a cast can hook, the
// objects shown on the game over screens, and the 3D views of the trophies and collections.
public static partial class GameScene
{
	// One thing a cast can hook: its category, the name shown, whether it is an item, its weight range.
	struct Catch
	{
		public FishHandler._eObjectCatagory Category;
		public string Name;
		/// <summary>
		/// Levels copies Item into ObjectData._obsticaltype; MinWeight and MaxWeight become that
		/// data's two weight ranges.
		/// </summary>
		public bool Item;
		public float MinWeight;
		public float MaxWeight;

		public Catch(FishHandler._eObjectCatagory pCategory, string psName, bool pbItem, float pfMin, float pfMax)
		{
			Category = pCategory;
			Name = psName;
			Item = pbItem;
			MinWeight = pfMin;
			MaxWeight = pfMax;
		}
	}

	/// <summary>
	/// A fish keeps the weight range it is given.
	/// </summary>
	static Catch F(FishHandler._eObjectCatagory pCategory, string psName, float pfMin, float pfMax)
	{
		return new Catch(pCategory, psName, false, pfMin, pfMax);
	}

	/// <summary>
	/// Every item gets the same range of 1 to 5.
	/// </summary>
	static Catch I(FishHandler._eObjectCatagory pCategory, string psName)
	{
		return new Catch(pCategory, psName, true, 1f, 5f);
	}

	// In the order of LevelGen.eEnivType; the last five of each place come up more rarely.
	static Catch[][] LevelCatches()
	{
		// Each inner array is four fish followed by four items, so every place has eight catches.
		// A category may recur across places, as Pike, Perch and Treasure Chest do. Levels casts
		// the row index to the enum, so the row order matters.
		return new Catch[][]
		{
			new Catch[] { F(FishHandler._eObjectCatagory.Redbreast_SunFish, "Redbreast SunFish", 3f, 6f), F(FishHandler._eObjectCatagory.Bluegill, "Bluegill", 3f, 5f),
				F(FishHandler._eObjectCatagory.Perch, "Perch", 3f, 8f), F(FishHandler._eObjectCatagory.Pikes, "Pike", 6f, 12f), I(FishHandler._eObjectCatagory.NecklaceObject, "Necklace"),
				I(FishHandler._eObjectCatagory.TreasureBoxObject, "Treasure Chest"), I(FishHandler._eObjectCatagory.FingerRingObject, "Finger Ring"), I(FishHandler._eObjectCatagory.BootObject, "Boot") },
			new Catch[] { F(FishHandler._eObjectCatagory.Trout, "Trout", 3f, 9f), F(FishHandler._eObjectCatagory.Roach, "Roach", 3f, 5f),
				F(FishHandler._eObjectCatagory.Common_Carp, "Common Carp", 5f, 15f), F(FishHandler._eObjectCatagory.Pikes, "Pike", 6f, 12f), I(FishHandler._eObjectCatagory.PaintingObject, "Painting"),
				I(FishHandler._eObjectCatagory.JugObject, "Jug"), I(FishHandler._eObjectCatagory.WineBottleObject, "Wine Bottle"), I(FishHandler._eObjectCatagory.TreasureBoxObject, "Treasure Chest") },
			new Catch[] { F(FishHandler._eObjectCatagory.AngelFish, "Angel Fish", 3f, 6f), F(FishHandler._eObjectCatagory.Anemone, "Anemone Fish", 3f, 5f),
				F(FishHandler._eObjectCatagory.PowderSorgeonFish, "Powder Sorgeon Fish", 3f, 6f), F(FishHandler._eObjectCatagory.BlueTang, "Blue Tang", 3f, 6f), I(FishHandler._eObjectCatagory.ShipwheelObject, "Ship Wheel"),
				I(FishHandler._eObjectCatagory.HelmetObject, "Helmet"), I(FishHandler._eObjectCatagory.LifebeltObject, "Lifebelt"), I(FishHandler._eObjectCatagory.TreasureBoxObject, "Treasure Chest") },
			new Catch[] { F(FishHandler._eObjectCatagory.MahiMahi, "Mahi Mahi", 10f, 25f), F(FishHandler._eObjectCatagory.BlueMarlin, "Blue Marlin", 20f, 45f),
				F(FishHandler._eObjectCatagory.YellowFin_Tuna, "Yellowfin Tuna", 15f, 40f), F(FishHandler._eObjectCatagory.Wahoo, "Wahoo", 10f, 30f), I(FishHandler._eObjectCatagory.SwordObject, "Sword"),
				I(FishHandler._eObjectCatagory.PistolObject, "Pistol"), I(FishHandler._eObjectCatagory.LogObject, "Log"), I(FishHandler._eObjectCatagory.TreasureBoxObject, "Treasure Chest") },
			new Catch[] { F(FishHandler._eObjectCatagory.BarBel, "Barbel", 3f, 8f), F(FishHandler._eObjectCatagory.Gudgeon, "Gudgeon", 3f, 4f),
				F(FishHandler._eObjectCatagory.Perch, "Perch", 3f, 8f), F(FishHandler._eObjectCatagory.Channel_Catfish, "Channel Catfish", 8f, 20f), I(FishHandler._eObjectCatagory.PistolObject, "Pistol"),
				I(FishHandler._eObjectCatagory.SodaBottleObject, "Soda Bottle"), I(FishHandler._eObjectCatagory.TyreObject, "Tyre"), I(FishHandler._eObjectCatagory.TreasureBoxObject, "Treasure Chest") },
			new Catch[] { F(FishHandler._eObjectCatagory.Mackerel, "Mackerel", 3f, 8f), F(FishHandler._eObjectCatagory.Grouper, "Grouper", 15f, 40f),
				F(FishHandler._eObjectCatagory.TriggerFish, "Trigger Fish", 3f, 7f), F(FishHandler._eObjectCatagory.FShark, "Shark", 40f, 90f), I(FishHandler._eObjectCatagory.CannonballObject, "Cannonball"),
				I(FishHandler._eObjectCatagory.CannonObject, "Cannon"), I(FishHandler._eObjectCatagory.DiverObject, "Diver Helmet"), I(FishHandler._eObjectCatagory.PirateHatObject, "Pirate Hat") },
			new Catch[] { F(FishHandler._eObjectCatagory.Mackerel, "Mackerel", 3f, 8f), F(FishHandler._eObjectCatagory.FJellyFish, "Jelly Fish", 3f, 5f),
				F(FishHandler._eObjectCatagory.PowderSorgeonFish, "Powder Sorgeon Fish", 3f, 6f), F(FishHandler._eObjectCatagory.NilePerch, "Nile Perch", 20f, 60f), I(FishHandler._eObjectCatagory.NileJug, "Nile Jug"),
				I(FishHandler._eObjectCatagory.NileMask, "Nile Mask"), I(FishHandler._eObjectCatagory.NileSeal, "Nile Seal"), I(FishHandler._eObjectCatagory.NIleVase, "Nile Vase") },
			new Catch[] { F(FishHandler._eObjectCatagory.PeacockBass, "Peacock Bass", 3f, 9f), F(FishHandler._eObjectCatagory.Arapaima, "Arapaima", 30f, 90f),
				F(FishHandler._eObjectCatagory.Cachama, "Cachama", 5f, 20f), F(FishHandler._eObjectCatagory.WolfFish, "Wolf Fish", 5f, 15f), I(FishHandler._eObjectCatagory.CannonObject, "Cannon"),
				I(FishHandler._eObjectCatagory.CannonballObject, "Cannonball"), I(FishHandler._eObjectCatagory.PistolObject, "Pistol"), I(FishHandler._eObjectCatagory.TreasureBoxObject, "Treasure Chest") },
			new Catch[] { F(FishHandler._eObjectCatagory.ButterflyFish, "Butterfly Fish", 3f, 5f), F(FishHandler._eObjectCatagory.DamselFish, "Damsel Fish", 3f, 4f),
				F(FishHandler._eObjectCatagory.Wrasse, "Wrasse", 3f, 6f), F(FishHandler._eObjectCatagory.ClownFish, "Clown Fish", 3f, 4f), I(FishHandler._eObjectCatagory.CannonballObject, "Cannonball"),
				I(FishHandler._eObjectCatagory.CannonObject, "Cannon"), I(FishHandler._eObjectCatagory.DiverObject, "Diver Helmet"), I(FishHandler._eObjectCatagory.PirateHatObject, "Pirate Hat") }
		};
	}

	static void Levels(GameManager game)
	{
		// One object carries both the level generator and the Fish component. That same Fish is
		// handed to GameManager, so both refer to one component.
		GameObject generator = Obj("ObjectGenEditor", null, 0f, 0f, 0f);
		ObjectGenEditor levels = generator.AddComponent<ObjectGenEditor>();
		Fish fish = generator.AddComponent<Fish>();
		levels._fishScript = fish;
		game._fishscriptvar = fish;
		// Both arrays hold nine entries, one per place, and every place gets envBasedDis 7.7.
		levels.envBasedDis = new float[9];
		levels._levelGen = new LevelGen[9];
		Dictionary<FishHandler._eObjectCatagory, GameObject> prefabs = new Dictionary<FishHandler._eObjectCatagory, GameObject>();
		Catch[][] places = LevelCatches();
		for (int p = 0; p < places.Length; p++)
		{
			levels.envBasedDis[p] = 7.7f;
			LevelGen level = new LevelGen();
			// The place index is cast to eEnivType, so row p of LevelCatches becomes the level of
			// the p-th enum value.
			level._enivType = (LevelGen.eEnivType)p;
			level._object = new ObjectData[places[p].Length];
			level._mapObjectSize = places[p].Length;
			for (int o = 0; o < places[p].Length; o++)
			{
				Catch thing = places[p][o];
				// A category gets one prefab, built the first time it appears, and later places
				// reuse it. The six places with a Treasure Chest therefore share one prefab.
				if (!prefabs.ContainsKey(thing.Category))
				{
					prefabs[thing.Category] = Hookable(thing);
				}
				ObjectData data = new ObjectData();
				data._object = prefabs[thing.Category];
				data._obsticaltype = thing.Item;
				// The cast binds before the multiply, so Pike's 12 gives {12, 24} and any item
				// gives {5, 10}. The min range holds the catch's own bounds, for Pike {6, 12}.
				data._objectMaxWeightRange = new int[] { (int)thing.MaxWeight, (int)thing.MaxWeight * 2 };
				data._objectMinWeightRange = new float[] { thing.MinWeight, thing.MaxWeight };
				// The remaining fields take the same values for every catch in every place.
				data._strengthPower = 1f;
				data._fishEscapedTimeRange = new float[] { 16f, 20f };
				data._fishForceSpeed = new float[] { 1f, 2f };
				data._objectGenTimeDelayRange = new float[] { 3f, 5f };
				data._coinsValueRange = new int[] { 1, 10 };
				level._object[o] = data;
			}
			levels._levelGen[p] = level;
		}
		// Builds 53 caught-fish prefabs, ShownFish0 to ShownFish52, each with a RotatingGunPanel
		// at touch sensitivity 1, then 24 item prefabs, ShownItem0 to ShownItem23, with no extra
		// component.
		game._ShowFishObject = new GameObject[53];
		for (int i = 0; i < game._ShowFishObject.Length; i++)
		{
			GameObject shown = Model("ShownFish" + i, null, new Vector3(2.96f, -0.3f, 3f), "caught fish");
			shown.AddComponent<RotatingGunPanel>().mfTouchSensitivity = 1f;
			game._ShowFishObject[i] = Prefab(shown);
		}
		game._ShowObsticles = new GameObject[24];
		for (int i = 0; i < game._ShowObsticles.Length; i++)
		{
			game._ShowObsticles[i] = Prefab(Model("ShownItem" + i, null, new Vector3(0f, 0f, 4f), "found item"));
		}
	}

	// A fish or item on the hook: FishHandler on the root, its model as the first child.
	static GameObject Hookable(Catch pCatch)
	{
		// The root carries the catch name and the FishHandler. The model is the only child added,
		// so it is the first child.
		GameObject root = new GameObject(pCatch.Name);
		FishHandler handler = root.AddComponent<FishHandler>();
		handler._sFishName = pCatch.Name;
		// Every catch, item or fish, gets object type Fish here; what marks an item is
		// ObjectData._obsticaltype, set in Levels.
		handler._eCurrentObjectType = FishHandler._eObjectType.Fish;
		handler._eCurrentObjectCatagory = pCatch.Category;
		GameObject model = Model(pCatch.Name + " model", root, Vector3.zero, pCatch.Name);
		// The Animation's default clip is an empty clip named "swim".
		AnimationClip swim = new AnimationClip();
		swim.name = "swim";
		model.AddComponent<Animation>().clip = swim;
		// Only the Treasure Chest category is tagged, so its shared prefab alone carries
		// "TreasureObject".
		if (pCatch.Category == FishHandler._eObjectCatagory.TreasureBoxObject)
		{
			root.tag = "TreasureObject";
		}
		return Prefab(root);
	}

	// The collection: each place's items with their counts, and the collect buttons, seen by CollectionCam2.
	static GameObject CollectionItems()
	{
		// 36 entries, four for each of nine places, assigned to _CollectionObject in this order.
		string[] items =
		{
			"Pond Boot", "Pond Finger Ring", "Pond Treasure Chest", "Pond Necklace", "Lake Treasure Chest", "Lake Jug",
			"Lake Wine Bottle", "Lake Painting", "River Pistol", "River Soda Bottle", "River Tyre", "River Treasure Chest",
			"Beach Log", "Beach Pistol", "Beach Sword", "Beach Treasure Chest", "Sea Lifebelt", "Sea Helmet",
			"Sea Ship Wheel", "Sea Treasure Chest", "Deep Sea Cannon", "Deep Sea Cannonball", "Deep Sea Diver Helmet", "Deep Sea Pirate Hat",
			"Amazon Cannon", "Amazon Cannonball", "Amazon Treasure Chest", "Amazon Pistol", "Nile Jug", "Nile Mask",
			"Nile Vase", "Nile Seal", "Reef Cannon", "Reef Cannonball", "Reef Diver Helmet", "Reef Pirate Hat"
		};
		// The root sits at y -40, the height of CollectionCam2, which faces it from z -12.
		GameObject root = Obj("CollectionItems", null, 0f, -40f, 0f);
		CollectionGui3dTextManager counts = root.AddComponent<CollectionGui3dTextManager>();
		counts._CollectionObject = new TextMesh[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			// Entries are laid out six per row, 1.2 apart from x -3, with rows going down from y
			// 4. For example, entry 7 lands in column 1 of row 1, at (-1.8, 2.8). Each model gets
			// the TextMesh that shows its count.
			counts._CollectionObject[i] = Model(items[i], root, new Vector3(-3f + 1.2f * (i % 6), 4f - 1.2f * (i / 6), 0f), items[i]).AddComponent<TextMesh>();
		}
		string[] buttons = { "PondCollect", "LakeCollect", "RiverCollect", "BeachCollect", "SeaCollect", "DeepSeaCollect" };
		counts._CollectButton = new GameObject[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			// The collect buttons form one row at y -4. Their box colliders make them hittable by
			// raycasts, which is how PointOf and the "to touch" listing find them.
			counts._CollectButton[i] = Model(buttons[i], root, new Vector3(-3f + 1.2f * i, -4f, 0f), "collect");
			counts._CollectButton[i].AddComponent<BoxCollider>().size = new Vector3(1f, 0.6f, 0.2f);
		}
		root.AddComponent<CheckButtonClickHandler>();
		return Prefab(root);
	}

	static GameObject CollectionCamera()
	{
		GameObject camera = Obj("CollectionCam2", null, 0f, -40f, -12f);
		// Depth 1 makes this camera draw after cameras of lower depth.
		camera.AddComponent<Camera>().depth = 1f;
		return Prefab(camera);
	}

	// The trophies: a fish count for each PlayerPrefs FishName0 .. FishName53, three fish a page.
	static GameObject TrophyFish()
	{
		string[] fish =
		{
			"Barbel", "Black Crappie", "Bluegill", "Channel Catfish", "Common Carp", "Gudgeon", "Largemouth Bass", "Perch", "Pike",
			"Redbreast SunFish", "Roach", "Trout", "Yellowfin Tuna", "Anemone Fish", "Angel Fish", "Blue Marlin", "Blue Tang", "Grouper",
			"Mackerel", "Mahi Mahi", "Powder Sorgeon Fish", "Schooling Banner Fish", "Trigger Fish", "Wahoo", "Yellow Fish", "Globefish", "Ray Fish",
			"Jelly Fish", "Nemo", "Oyster", "Shark", "Star Fish", "Tuna", "Turtle", "Red Tail Catfish", "Nile Perch",
			"Damsel Fish", "Vampire Fish", "Clown Fish", "Wrasse", "Surgeon Fish", "Peacock Bass", "Cachama", "Tilapia", "Arapaima",
			"Wolf Fish", "Butterfly Fish", "Piranha", "Reef Trigger Fish", "Reef Grouper", "Picuda", "Bream", "Arawana", "Needle Jaw"
		};
		GameObject root = Obj("TrophyFish", null, 0f, -80f, 0f);
		TrophyFishTextManager counts = root.AddComponent<TrophyFishTextManager>();
		counts._CollectionFish = new TextMesh[fish.Length];
		for (int i = 0; i < fish.Length; i++)
		{
			// Fish are grouped three to a page, with pages 15 units apart and slots 3 units apart
			// around each page centre. For example, fish 4 is on page 1 in the middle slot, at x
			// 15.
			counts._CollectionFish[i] = Model(fish[i], root, new Vector3(15f * (i / 3) + 3f * (i % 3 - 1), 0f, 0f), fish[i]).AddComponent<TextMesh>();
		}
		return Prefab(root);
	}

	// The camera over the trophies, browsed left and right a page at a time.
	static GameObject TrophyCamera(GameObject pTrophyScreen)
	{
		// Placed at the same height as TrophyFish (y -80), facing it from z -12.
		GameObject camera = Obj("CollectionCam1", null, 0f, -80f, -12f);
		camera.AddComponent<Camera>().depth = 1f;
		CollectionManagerHandler browse = camera.AddComponent<CollectionManagerHandler>();
		// Textures in order: left, left pressed, right, right pressed.
		browse._selectedTexture = new Texture2D[] { Tex("left"), Tex("left pressed"), Tex("right"), Tex("right pressed") };
		browse._leftButton = Image(camera, "LeftButton", 0f, 0f, 60f, 60f, "left");
		// GUITexture positions are viewport fractions, so the buttons sit at 10% and 90% of the
		// width, halfway up.
		browse._leftButton.transform.position = new Vector3(0.1f, 0.5f, 0f);
		browse._rightButton = Image(camera, "RightButton", 0f, 0f, 60f, 60f, "right");
		browse._rightButton.transform.position = new Vector3(0.9f, 0.5f, 0f);
		browse._TrophyScene = pTrophyScreen;
		browse._fishLimit = 18;
		// _space equals the 15-unit page spacing used in TrophyFish.
		browse._space = 15f;
		return Prefab(camera);
	}
}
