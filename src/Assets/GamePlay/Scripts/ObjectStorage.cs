/*
 * Keeps lasting catch tallies in PlayerPrefs, one integer per key, for the category GameManager
 * currently holds in _TempObjectCatagory. IncreaseTrophyFishCount maps a fish category to a
 * numbered FishName key. IncreaseCollectionObjectCount first branches on the current environment
 * and then on the object, so the same object counts under a different key in each environment.
 * Each branch reads the stored count, adds one and writes it back; a category with no matching
 * case changes nothing. Both methods use the GameManager reference cached in Start, so they must
 * be called after that Start has run.
 */
using UnityEngine;

public class ObjectStorage : MonoBehaviour {
	
	/// <summary>
	/// Static handle set in Start; other scripts reach the counters through it, so it is null until
	/// this component's Start has run.
	/// </summary>
	public static ObjectStorage _instances;
	/// <summary>
	/// Copied from GameManager.instance once in Start; if that instance is still null then, this
	/// field stays null and both counters throw on first use.
	/// </summary>
	private GameManager mgameManger;
	
	void Start()
	{
		mgameManger = GameManager.instance;
		_instances = this;
	}
	
	/// <summary>
	/// Update is empty; the counters run only when another script calls them.
	/// </summary>
	void Update () {
		
	}

	/// <summary>
	/// Adds one catch of the current fish category to its FishName key. PlayerPrefs.GetInt returns
	/// 0 for a key that is absent, so a first Bluegill catch reads 0 and stores 1 under FishName2.
	/// </summary>
	public void IncreaseTrophyFishCount()
	{

		switch(mgameManger._TempObjectCatagory)
		{
		// Keys are written out case by case as literal strings, not built from the enum value, so
		// renaming or reordering enum members does not move saved counts.
		case FishHandler._eObjectCatagory.BarBel :
			int bbcount = PlayerPrefs.GetInt("FishName0");
			bbcount ++;
			PlayerPrefs.SetInt("FishName0",bbcount);
			
			
			// Every case ends in break, so one call changes at most one key.
			break;
			
		case FishHandler._eObjectCatagory.Black_Crappie :
			int blackCppiCount  = PlayerPrefs.GetInt("FishName1");
			blackCppiCount ++;
			PlayerPrefs.SetInt("FishName1",blackCppiCount);
			
			
			
			break;
			
		case FishHandler._eObjectCatagory.Bluegill:
			int blueGillCount = PlayerPrefs.GetInt("FishName2");
			blueGillCount ++;
			PlayerPrefs.SetInt("FishName2",blueGillCount);
			
			break;
			
		case FishHandler._eObjectCatagory.Channel_Catfish:
			int chanleCount = PlayerPrefs.GetInt("FishName3");
			chanleCount ++;
			PlayerPrefs.SetInt("FishName3",chanleCount);
			
			break;
			
		// Gudgeon writes FishName5 and Common_Carp below writes FishName4; key numbers do not
		// follow the order of the cases, so each pairing must be kept exactly as written.
		case FishHandler._eObjectCatagory.Gudgeon:
			int GudeonCount = PlayerPrefs.GetInt("FishName5");
			GudeonCount ++;
			PlayerPrefs.SetInt("FishName5",GudeonCount);
			break;

		case FishHandler._eObjectCatagory.Common_Carp:
			int commonCarpCount = PlayerPrefs.GetInt("FishName4");
			commonCarpCount ++;
			PlayerPrefs.SetInt("FishName4",commonCarpCount);
			
			break;
			
		case FishHandler._eObjectCatagory.Largemouth_Bass:
			int lmbsasCount = PlayerPrefs.GetInt("FishName6");
			lmbsasCount ++;
			PlayerPrefs.SetInt("FishName6",lmbsasCount);
			
			break;

		case FishHandler._eObjectCatagory.Perch:
			int PerchCount = PlayerPrefs.GetInt("FishName7");
			PerchCount ++;
			PlayerPrefs.SetInt("FishName7",PerchCount);

			break;

		case FishHandler._eObjectCatagory.Pikes:
			int PikesCount = PlayerPrefs.GetInt("FishName8");
			PikesCount ++;
			PlayerPrefs.SetInt("FishName8",PikesCount);
			
			break;
			
		case FishHandler._eObjectCatagory.Redbreast_SunFish:
			int redbrestCount = PlayerPrefs.GetInt("FishName9");
			redbrestCount ++;
			PlayerPrefs.SetInt("FishName9",redbrestCount);
			
			
			break;
			
		case FishHandler._eObjectCatagory.Roach:
			int roachCount = PlayerPrefs.GetInt("FishName10");
			roachCount ++;
			PlayerPrefs.SetInt("FishName10",roachCount);
			break;
		
		case FishHandler._eObjectCatagory.Trout:
			int troutCount = PlayerPrefs.GetInt("FishName11");
			troutCount ++;
			PlayerPrefs.SetInt("FishName11",troutCount);
			break;
			
		case FishHandler._eObjectCatagory.YellowFin_Tuna:
			int YellowFintunaCount = PlayerPrefs.GetInt("FishName12");
			YellowFintunaCount ++;
			PlayerPrefs.SetInt("FishName12",YellowFintunaCount);
			break;

		// Numbering continues at 13 after YellowFin_Tuna's FishName12 and runs up to FishName53 at
		// the end of the switch.
		case FishHandler._eObjectCatagory.Anemone:
			int Anemone = PlayerPrefs.GetInt("FishName13");
			Anemone ++;
			PlayerPrefs.SetInt("FishName13",Anemone);
			break;

		case FishHandler._eObjectCatagory.AngelFish:
			int AngelFish = PlayerPrefs.GetInt("FishName14");
			AngelFish ++;
			PlayerPrefs.SetInt("FishName14",AngelFish);
			break;
		case FishHandler._eObjectCatagory.BlueMarlin:
			int BlueMarlin = PlayerPrefs.GetInt("FishName15");
			BlueMarlin ++;
			PlayerPrefs.SetInt("FishName15",BlueMarlin);
			break;
		case FishHandler._eObjectCatagory.BlueTang:
			int BlueTang = PlayerPrefs.GetInt("FishName16");
			BlueTang ++;
			PlayerPrefs.SetInt("FishName16",BlueTang);
			break;
		case FishHandler._eObjectCatagory.Grouper:
			int Grouper = PlayerPrefs.GetInt("FishName17");
			Grouper ++;
			PlayerPrefs.SetInt("FishName17",Grouper);
			break;
		case FishHandler._eObjectCatagory.Mackerel:
			int Mackerel = PlayerPrefs.GetInt("FishName18");
			Mackerel ++;
			PlayerPrefs.SetInt("FishName18",Mackerel);
			break;
		case FishHandler._eObjectCatagory.MahiMahi:
			int MahiMahi = PlayerPrefs.GetInt("FishName19");
			MahiMahi ++;
			PlayerPrefs.SetInt("FishName19",MahiMahi);
			break;
		case FishHandler._eObjectCatagory.PowderSorgeonFish:
			int PowderSorgeonFish = PlayerPrefs.GetInt("FishName20");
			PowderSorgeonFish ++;
			PlayerPrefs.SetInt("FishName20",PowderSorgeonFish);
			break;
		case FishHandler._eObjectCatagory.SchoolingBannerFish:
			int SchoolingBannerFish = PlayerPrefs.GetInt("FishName21");
			SchoolingBannerFish ++;
			PlayerPrefs.SetInt("FishName21",SchoolingBannerFish);
			break;
		case FishHandler._eObjectCatagory.TriggerFish:
			int TriggerFish = PlayerPrefs.GetInt("FishName22");
			TriggerFish ++;
			PlayerPrefs.SetInt("FishName22",TriggerFish);
			break;
		case FishHandler._eObjectCatagory.Wahoo:
			int Wahoo = PlayerPrefs.GetInt("FishName23");
			Wahoo ++;
			PlayerPrefs.SetInt("FishName23",Wahoo);
			break;
		case FishHandler._eObjectCatagory.YellowFish:
			int YellowFish = PlayerPrefs.GetInt("FishName24");
			YellowFish ++;
			PlayerPrefs.SetInt("FishName24",YellowFish);
			break;
		case FishHandler._eObjectCatagory.FGlobefish:
			int FGlobefish = PlayerPrefs.GetInt("FishName25");
			FGlobefish ++;
			PlayerPrefs.SetInt("FishName25",FGlobefish);
			break;
		case FishHandler._eObjectCatagory.RayFish:
			int RayFish = PlayerPrefs.GetInt("FishName26");
			RayFish ++;
			PlayerPrefs.SetInt("FishName26",RayFish);
			break;
		case FishHandler._eObjectCatagory.FJellyFish:
			int FJellyFish = PlayerPrefs.GetInt("FishName27");
			FJellyFish ++;
			PlayerPrefs.SetInt("FishName27",FJellyFish);
			break;
		case FishHandler._eObjectCatagory.FNemo:
			int FNemo = PlayerPrefs.GetInt("FishName28");
			FNemo ++;
			PlayerPrefs.SetInt("FishName28",FNemo);
			break;
		case FishHandler._eObjectCatagory.FOyster:
			int FOyster = PlayerPrefs.GetInt("FishName29");
			FOyster ++;
			PlayerPrefs.SetInt("FishName29",FOyster);
			break;
		case FishHandler._eObjectCatagory.FShark:
			int FShark = PlayerPrefs.GetInt("FishName30");
			FShark ++;
			PlayerPrefs.SetInt("FishName30",FShark);
			break;
		case FishHandler._eObjectCatagory.FStarFish:
			int FStarFish = PlayerPrefs.GetInt("FishName31");
			FStarFish ++;
			PlayerPrefs.SetInt("FishName31",FStarFish);
			break;
		case FishHandler._eObjectCatagory.FTune:
			int FTune = PlayerPrefs.GetInt("FishName32");
			FTune ++;
			PlayerPrefs.SetInt("FishName32",FTune);
			break;
		case FishHandler._eObjectCatagory.FTurtle:
			int FTurtle = PlayerPrefs.GetInt("FishName33");
			FTurtle ++;
			PlayerPrefs.SetInt("FishName33",FTurtle);
			break;
		// From here the local variable names carry an F that the case labels lack, e.g.
		// RedTailCatFish counts into FishName34; only the key string decides where a count is
		// stored.
		case FishHandler._eObjectCatagory.RedTailCatFish:
			int FRedTailCatFish = PlayerPrefs.GetInt("FishName34");
			FRedTailCatFish ++;
			PlayerPrefs.SetInt("FishName34",FRedTailCatFish);
			break;
		case FishHandler._eObjectCatagory.NilePerch:
			int FNilePerch = PlayerPrefs.GetInt("FishName35");
			FNilePerch ++;
			PlayerPrefs.SetInt("FishName35",FNilePerch);
			break; 
		case FishHandler._eObjectCatagory.DamselFish:
			int FDamselFish = PlayerPrefs.GetInt("FishName36");
			FDamselFish ++;
			PlayerPrefs.SetInt("FishName36",FDamselFish);
			break;
		case FishHandler._eObjectCatagory.VampireFish:
			int FVampireFish = PlayerPrefs.GetInt("FishName37");
			FVampireFish ++;
			PlayerPrefs.SetInt("FishName37",FVampireFish);
			break;
		case FishHandler._eObjectCatagory.ClownFish:
			int FClownFish = PlayerPrefs.GetInt("FishName38");
			FClownFish ++;
			PlayerPrefs.SetInt("FishName38",FClownFish);
			break;
		case FishHandler._eObjectCatagory.Wrasse:
			int FWrasse = PlayerPrefs.GetInt("FishName39");
			FWrasse ++;
			PlayerPrefs.SetInt("FishName39",FWrasse);
			break;
		case FishHandler._eObjectCatagory.SurgeonFish:
			int FSurgeonFish = PlayerPrefs.GetInt("FishName40");
			FSurgeonFish ++;
			PlayerPrefs.SetInt("FishName40",FSurgeonFish);
			break;
		case FishHandler._eObjectCatagory.PeacockBass:
			int FPeacockBass = PlayerPrefs.GetInt("FishName41");
			FPeacockBass ++;
			PlayerPrefs.SetInt("FishName41",FPeacockBass);
			break;
		case FishHandler._eObjectCatagory.Cachama:
			int FCachama = PlayerPrefs.GetInt("FishName42");
			FCachama ++;
			PlayerPrefs.SetInt("FishName42",FCachama);
			break;
		case FishHandler._eObjectCatagory.Tilapia:
			int FTilapia = PlayerPrefs.GetInt("FishName43");
			FTilapia ++;
			PlayerPrefs.SetInt("FishName43",FTilapia);
			break;
		case FishHandler._eObjectCatagory.Arapaima:
			int FArapaima = PlayerPrefs.GetInt("FishName44");
			FArapaima ++;
			PlayerPrefs.SetInt("FishName44",FArapaima);
			break;
		case FishHandler._eObjectCatagory.WolfFish:
			int FWolfFish = PlayerPrefs.GetInt("FishName45");
			FWolfFish ++;
			PlayerPrefs.SetInt("FishName45",FWolfFish);
			break;
		case FishHandler._eObjectCatagory.ButterflyFish:
			int FButterflyFish = PlayerPrefs.GetInt("FishName46");
			FButterflyFish ++;
			PlayerPrefs.SetInt("FishName46",FButterflyFish);
			break;
		case FishHandler._eObjectCatagory.Piranha:
			int FPiranha = PlayerPrefs.GetInt("FishName47");
			FPiranha ++;
			PlayerPrefs.SetInt("FishName47",FPiranha);
			break;
		// TriggerFish1 has its own key, FishName48, separate from TriggerFish's FishName22, so the
		// two are tallied apart.
		case FishHandler._eObjectCatagory.TriggerFish1:
			int FTriggerFish1 = PlayerPrefs.GetInt("FishName48");
			FTriggerFish1 ++;
			PlayerPrefs.SetInt("FishName48",FTriggerFish1);
			break;
		// FGrouperNew likewise keeps FishName49 apart from Grouper's FishName17.
		case FishHandler._eObjectCatagory.FGrouperNew:
			int FGrouperNew = PlayerPrefs.GetInt("FishName49");
			FGrouperNew ++;
			PlayerPrefs.SetInt("FishName49",FGrouperNew);
			break;
		case FishHandler._eObjectCatagory.picuda:
			int Fpicuda = PlayerPrefs.GetInt("FishName50");
			Fpicuda ++;
			PlayerPrefs.SetInt("FishName50",Fpicuda);
			break;
		case FishHandler._eObjectCatagory.Bream:
			int FBream = PlayerPrefs.GetInt("FishName51");
			FBream ++;
			PlayerPrefs.SetInt("FishName51",FBream);
			break;
		case FishHandler._eObjectCatagory.Arawana:
			int FArawana = PlayerPrefs.GetInt("FishName52");
			FArawana ++;
			PlayerPrefs.SetInt("FishName52",FArawana);
			break;
		// NeedleJaw takes the highest key, FishName53; with no default case, any category not
		// listed leaves every FishName key untouched.
		case FishHandler._eObjectCatagory.NeedleJaw:
			int FNeedleJaw = PlayerPrefs.GetInt("FishName53");
			FNeedleJaw ++;
			PlayerPrefs.SetInt("FishName53",FNeedleJaw);
			break;
			
			}
	}
	/// <summary>
	/// Adds one to a collection counter chosen by both the current environment and the current
	/// object. Each environment uses its own key prefix, so a TreasureBoxObject pulled up in the
	/// Pond raises PTreasureBoxCount from, say, 2 to 3 while the river's RTreasureBoxCount stays as
	/// it was.
	/// </summary>
	public void IncreaseCollectionObjectCount()
	{
		// Neither level of this switch has a default case: an environment or object not listed
		// writes nothing.
		switch(mgameManger._eCurrentEnviroment)
		{
		// This environment counts four objects; JugObject has a case that does nothing, so a jug
		// here is not recorded, unlike in lake, where it raises LJugCount.
		case GameManager._eEnvriromentType.See:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.LifebeltObject:
				int lifebeltCount = PlayerPrefs.GetInt("SLifebeltCount");
				lifebeltCount ++;
				
				PlayerPrefs.SetInt("SLifebeltCount",lifebeltCount);
				break;
			case FishHandler._eObjectCatagory.HelmetObject:
				int HelmatCount = PlayerPrefs.GetInt("SHelmetCount");
				HelmatCount ++;
				PlayerPrefs.SetInt("SHelmetCount",HelmatCount);
				break;

			case FishHandler._eObjectCatagory.ShipwheelObject:
				int shipWheelCount = PlayerPrefs.GetInt("SShipwheelCount");
				shipWheelCount ++;
				PlayerPrefs.SetInt("SShipwheelCount",shipWheelCount);
				break;

			case FishHandler._eObjectCatagory.TreasureBoxObject:
				int treasureBoxCount = PlayerPrefs.GetInt("STreasureBoxCount");
				treasureBoxCount ++;
				PlayerPrefs.SetInt("STreasureBoxCount",treasureBoxCount);
				break;
			case FishHandler._eObjectCatagory.JugObject:
				break;
			}
			break;
			
		case GameManager._eEnvriromentType.lake:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.JugObject:
				int laJugCount  = PlayerPrefs.GetInt("LJugCount");
				laJugCount ++;
				PlayerPrefs.SetInt("LJugCount",laJugCount);
				break;
			case FishHandler._eObjectCatagory.WineBottleObject:
				int laWineBottleCount = PlayerPrefs.GetInt("LWineBottleCount");
				laWineBottleCount ++;
				PlayerPrefs.SetInt("LWineBottleCount",laWineBottleCount);
				break;

			// The painting key does not follow the ...Count pattern and is stored as
			// LPaintingObject; code reading this tally needs that exact name.
			case FishHandler._eObjectCatagory.PaintingObject:
				int lPainting = PlayerPrefs.GetInt("LPaintingObject");
				lPainting++;
				
				PlayerPrefs.SetInt("LPaintingObject",lPainting);
				break;

			case FishHandler._eObjectCatagory.TreasureBoxObject:
				int LtreasureBoxCount = PlayerPrefs.GetInt("LTreasureBoxCount");
				LtreasureBoxCount ++;
				PlayerPrefs.SetInt("LTreasureBoxCount",LtreasureBoxCount);
				break;
			}
			break;
			
		// Pond counts boot, ring, treasure box and necklace; any other object passes through the
		// inner switch with no change.
		case GameManager._eEnvriromentType.Pond:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.BootObject:
				
				int PondBootCount = PlayerPrefs.GetInt("PBootCount");
				PondBootCount ++;
				PlayerPrefs.SetInt("PBootCount",PondBootCount);
				break;
			case FishHandler._eObjectCatagory.FingerRingObject:
				int pondFingerRingCount = PlayerPrefs.GetInt("PFingerRingCount");
				
				pondFingerRingCount ++;
				PlayerPrefs.SetInt("PFingerRingCount",pondFingerRingCount);
				break;
			case FishHandler._eObjectCatagory.TreasureBoxObject:
				int PondTreasureBoxCount = PlayerPrefs.GetInt("PTreasureBoxCount");
				PondTreasureBoxCount ++;
				PlayerPrefs.SetInt("PTreasureBoxCount",PondTreasureBoxCount);
				break;
			case FishHandler._eObjectCatagory.NecklaceObject:
				int pondNecklaceCount= PlayerPrefs.GetInt("PNecklaceCount");
				
				pondNecklaceCount ++;
				PlayerPrefs.SetInt("PNecklaceCount",pondNecklaceCount);
				break;
			}
			break;
		// PistolObject is counted in river, wooden and eamazon, each under its own key
		// (RPistolObjectCount, BPistolObjectCount, ApistolCount), so the per-environment totals
		// stay separate.
		case GameManager._eEnvriromentType.river:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.PistolObject:
				int RPistolObjectCount   = PlayerPrefs.GetInt("RPistolObjectCount");
				RPistolObjectCount  ++;
				PlayerPrefs.SetInt("RPistolObjectCount",RPistolObjectCount);
				break;
			case FishHandler._eObjectCatagory.SodaBottleObject:
				int RSodaBottleCount = PlayerPrefs.GetInt("RSodaBottleCount");
				RSodaBottleCount ++;
				PlayerPrefs.SetInt("RSodaBottleCount",RSodaBottleCount);
				break;
			case FishHandler._eObjectCatagory.TreasureBoxObject:
				int RTreasureBoxCount = PlayerPrefs.GetInt("RTreasureBoxCount");
				RTreasureBoxCount ++;
				PlayerPrefs.SetInt("RTreasureBoxCount",RTreasureBoxCount);
			break;
			case FishHandler._eObjectCatagory.TyreObject:
				int RTyreCount = PlayerPrefs.GetInt("RTyreCount");
				RTyreCount ++;
				PlayerPrefs.SetInt("RTyreCount",RTyreCount);
				break;
			}
			break;
			
		// The wooden environment stores under B-prefixed keys; if one of these strings is changed,
		// GetInt returns 0 for the new key and that tally starts again from nothing.
		case GameManager._eEnvriromentType.wooden:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.PistolObject:
				int bpistolCount = PlayerPrefs.GetInt("BPistolObjectCount");
				bpistolCount ++;
				PlayerPrefs.SetInt("BPistolObjectCount",bpistolCount);
				break;
			case FishHandler._eObjectCatagory.SwordObject:
				int BSwordCount = PlayerPrefs.GetInt("BSwordCount");
				BSwordCount ++;
				PlayerPrefs.SetInt("BSwordCount",BSwordCount);
				break;
			case FishHandler._eObjectCatagory.TreasureBoxObject:
				int BTreasureBoxCount= PlayerPrefs.GetInt("BTreasureBoxCount");
				BTreasureBoxCount ++;
				PlayerPrefs.SetInt("BTreasureBoxCount",BTreasureBoxCount);
				break;
			case FishHandler._eObjectCatagory.LogObject:
				int BLogCount = PlayerPrefs.GetInt("BLogCount");
				BLogCount ++;
				PlayerPrefs.SetInt("BLogCount",BLogCount);
				break;
			}
			break;
		// deepsea and egreatBarrierReef count the same four objects under different keys,
		// DS-prefixed here and Gr-prefixed below, where the diver key is spelled GrDRiverCount.
		case GameManager._eEnvriromentType.deepsea:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.CannonObject:
				int DSCannonCount  = PlayerPrefs.GetInt("DSCannonCount");
				DSCannonCount ++;
				PlayerPrefs.SetInt("DSCannonCount",DSCannonCount);
				break;
			case FishHandler._eObjectCatagory.CannonballObject:
				int DSCannonballCount  = PlayerPrefs.GetInt("DSCannonballCount");
				DSCannonballCount ++;
				PlayerPrefs.SetInt("DSCannonballCount",DSCannonballCount);
				break;
			case FishHandler._eObjectCatagory.DiverObject:
				int DSDiverCount = PlayerPrefs.GetInt("DSDiverCount");
				DSDiverCount ++;
				PlayerPrefs.SetInt("DSDiverCount",DSDiverCount);
				break;
			case FishHandler._eObjectCatagory.PirateHatObject:
				int DSPirateHat  = PlayerPrefs.GetInt("DSPirateHat");
				DSPirateHat  ++;
				PlayerPrefs.SetInt("DSPirateHat",DSPirateHat);
				break;
			}
			break;
		// Nile keys carry the environment name instead of a single letter; the vase key is spelled
		// NIleVaseCount in both the read and the write, so the pair stays matched.
		case GameManager._eEnvriromentType.eNile:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.NileMask :
				int NileMaskCount  = PlayerPrefs.GetInt("NileMaskCount");
				NileMaskCount ++;
				PlayerPrefs.SetInt("NileMaskCount",NileMaskCount);
				break;
			case FishHandler._eObjectCatagory.NileJug:
				int NileJugCount  = PlayerPrefs.GetInt("NileJugCount");
				NileJugCount ++;
				PlayerPrefs.SetInt("NileJugCount",NileJugCount);
				break;
			case FishHandler._eObjectCatagory.NileSeal:
				int NileSealCount = PlayerPrefs.GetInt("NileSealCount");
				NileSealCount ++;
				PlayerPrefs.SetInt("NileSealCount",NileSealCount);
				break;
			case FishHandler._eObjectCatagory.NIleVase:
				int NileVaseCount  = PlayerPrefs.GetInt("NIleVaseCount");
				NileVaseCount  ++;
				PlayerPrefs.SetInt("NIleVaseCount",NileVaseCount);
				break;
			}
			break;
		// Amazon's treasure box is stored as ATreasureCount, not with the TreasureBoxCount ending
		// the other environments use.
		case GameManager._eEnvriromentType.eamazon:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.CannonObject:
				int ACannonCount  = PlayerPrefs.GetInt("ACannonCount");
				ACannonCount ++;
				PlayerPrefs.SetInt("ACannonCount",ACannonCount);
				break;
			case FishHandler._eObjectCatagory.CannonballObject:
				int ACannonBallCount  = PlayerPrefs.GetInt("ACannonBallCount");
				ACannonBallCount ++;
				PlayerPrefs.SetInt("ACannonBallCount",ACannonBallCount);
				break;
			case FishHandler._eObjectCatagory.PistolObject:
				int ApistolCount  = PlayerPrefs.GetInt("ApistolCount");
				ApistolCount ++;
				PlayerPrefs.SetInt("ApistolCount",ApistolCount);
				break;
			case FishHandler._eObjectCatagory.TreasureBoxObject:
				int ATreasureBoxCount = PlayerPrefs.GetInt("ATreasureCount");
				ATreasureBoxCount ++;
				PlayerPrefs.SetInt("ATreasureCount",ATreasureBoxCount);
				break;
			}
			break;
		case GameManager._eEnvriromentType.egreatBarrierReef:
			switch(mgameManger._TempObjectCatagory)
			{
			case FishHandler._eObjectCatagory.CannonObject:
				int GSCannonCount  = PlayerPrefs.GetInt("GrCanonCount");
				GSCannonCount ++;
				PlayerPrefs.SetInt("GrCanonCount",GSCannonCount);
				break;
			case FishHandler._eObjectCatagory.CannonballObject:
				int GSCannonballCount  = PlayerPrefs.GetInt("GrCanonBallCount");
				GSCannonballCount ++;
				PlayerPrefs.SetInt("GrCanonBallCount",GSCannonballCount);
				break;
			case FishHandler._eObjectCatagory.DiverObject:
				int GSDiverCount = PlayerPrefs.GetInt("GrDRiverCount");
				GSDiverCount ++;
				PlayerPrefs.SetInt("GrDRiverCount",GSDiverCount);
				break;
			case FishHandler._eObjectCatagory.PirateHatObject:
				int GSPirateHatCount = PlayerPrefs.GetInt("GrPirateHatCount");
				GSPirateHatCount ++;
				PlayerPrefs.SetInt("GrPirateHatCount",GSPirateHatCount);
				break;

			}
			break;
		}
	}
}
