/*
 * Awards quest coins for catches. QuestCheckHandler receives the category of a caught object and
 * picks the block for the current environment type. That block checks five quests whose completion
 * flags and catch counters live in PlayerPrefs, so progress persists between sessions. Each block
 * first stores a 1-based environment slot in mcurrentEniv. On completing quest N it calls
 * AddCurrentAwardedCoins(N), which looks up the coin value in _eniv, adds it through ScoreManager
 * and spawns the award popup. The static _instances lets other scripts reach the live manager.
 */
using UnityEngine;

public class QuestCoinsManager : MonoBehaviour {
	/// <summary>
	/// Environment kinds selected through _currentSelectedEniv. QuestCheckHandler has a case for
	/// every value, and each case assigns its own 1-based _eniv slot, which does not follow the
	/// declaration order here (eSee uses slot 1).
	/// </summary>
	public enum enivType
	{
		ePond,
		eLake,
		eRiver,
		eSee,
		eDeepSea,
		eBeach,
	  eAmazon,
		eNile,
		eGreatBarrierReef,
	}
	 
	/// <summary>
	/// Decides which switch case QuestCheckHandler runs; this class never changes it itself, so
	/// callers must set _currentSelectedEniv before reporting catches.
	/// </summary>
	enivType mCurrentEnivType;
	public enivType _currentSelectedEniv {
		get { return mCurrentEnivType;}
		set { mCurrentEnivType = value;}
	
	}
	
	/// <summary>
	/// Per-environment data read at index mcurrentEniv - 1, so it needs at least nine elements for
	/// every case to pay out; each _awardedCoinsValue holds quest 1's coins at index 0 through
	/// quest 5's at index 4.
	/// </summary>
	public Environment[] _eniv;
	
	/// <summary>
	/// Holds the coin value of the most recent award; it keeps its previous value when a lookup
	/// fails the bounds check.
	/// </summary>
	int mcurrentAwardedCoinsValue;
	public int _currentCoinsAwardedCoinsValue {
		get { return mcurrentAwardedCoinsValue;}
		set { mcurrentAwardedCoinsValue = value;}
	
	}

	public GameObject _awardedPopUp;
	/// <summary>
	/// 1-based environment slot read by AddCurrentAwardedCoins, where 0 or below is treated as 1.
	/// </summary>
	private int mcurrentEniv;

	public int _currentEniv {
		get { return mcurrentEniv; }
		set { mcurrentEniv = value; }

	}
	 
	/// <summary>
	/// Assigned in Awake, so it refers to whichever instance woke last and stays null until some
	/// Awake has run.
	/// </summary>
	public static QuestCoinsManager _instances;
	
	void Awake() {
		_instances=this;
		
	}
	
		
	/// <summary>
	/// Pays out quest pIquestNo (1 to 5) of the current environment. The quest number is stored in
	/// GameManager before clamping, then both indices are raised to at least 1 and checked against
	/// the array lengths; the &amp;&amp; order keeps _eniv[mcurrentEniv - 1] from being read when
	/// the slot is out of range. For example, slot 2 and quest 3 read
	/// _eniv[1]._awardedCoinsValue[2]. When either bound fails, no coins are added and no popup
	/// appears.
	/// </summary>
	public void AddCurrentAwardedCoins(int pIquestNo)
	{
		GameManager.instance._questno = pIquestNo;
		if (mcurrentEniv <= 0) {
			mcurrentEniv = 1;
		}

		if (pIquestNo <= 0) {
			pIquestNo = 1;
		}

		if (mcurrentEniv <= _eniv.Length && pIquestNo <= _eniv [mcurrentEniv - 1]._awardedCoinsValue.Length) {
			_currentCoinsAwardedCoinsValue=_eniv[mcurrentEniv-1]._awardedCoinsValue[pIquestNo-1];
			ScoreManager.Instance.AddCoins(_currentCoinsAwardedCoinsValue);
			// One popup is created per award with no position given, so it takes the prefab's own
			// position and rotation.
			Instantiate(_awardedPopUp);
		}
	}



	/// <summary>
	/// Tests the five quests of the current environment with independent ifs, not else-if. A quest
	/// is open while its flag "&lt;prefix&gt;QuestIndexN" reads 0, which is also what
	/// PlayerPrefs.GetInt returns for a key never written, so a fresh save starts with every quest
	/// open. Completing quest index N sets that flag to 1 and calls AddCurrentAwardedCoins(N + 1).
	/// </summary>
	public void QuestCheckHandler(FishHandler._eObjectCatagory pTempObjectCatagory,int pStoreFishWeight)
	{
		pStoreFishWeight=20;
		switch(mCurrentEnivType)
		{
		
			case  enivType.eSee:
			// Must be set before any AddCurrentAwardedCoins call in this case, because that method
			// reads it as the _eniv slot; sea quests pay from slot 1.
			_currentEniv=1;
		if (PlayerPrefs.GetInt("SeaQuestIndex0")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.AngelFish && pStoreFishWeight==20)
		{
			PlayerPrefs.SetInt("SeaQuestIndex0",1);
			AddCurrentAwardedCoins(1);
		}
		if (PlayerPrefs.GetInt("SeaQuestIndex1")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.ShipwheelObject)
		{
			PlayerPrefs.SetInt("SeaQuestIndex1",1);
			AddCurrentAwardedCoins(2);

		}
		
		if (PlayerPrefs.GetInt("SeaQuestIndex2")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.HelmetObject)
		{
			// Counted quests keep a running total under their own key and complete when it reaches
			// the limit. The first helmet brings the count to 1; the second brings it to 2, meets
			// the limit and pays quest 3. Once the flag is 1 the outer check fails, so the counter
			// stops growing.
			int tempfishLimit=2;
			int MycounterFishHelmetObject = PlayerPrefs.GetInt("SDiverObjectCount");
			MycounterFishHelmetObject ++;
			PlayerPrefs.SetInt("SDiverObjectCount",MycounterFishHelmetObject);
			if(MycounterFishHelmetObject >=tempfishLimit)
			{
				PlayerPrefs.SetInt("SeaQuestIndex2",1);
				AddCurrentAwardedCoins(3);
			}
				
		}
		if (PlayerPrefs.GetInt("SeaQuestIndex3")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.Anemone)
		{
			int tempfishLimit=30;
			int MycounterFishAnemoneObject = PlayerPrefs.GetInt(" SAnemoneCount");
			MycounterFishAnemoneObject ++;
			PlayerPrefs.SetInt(" SAnemoneCount",MycounterFishAnemoneObject);
			if(MycounterFishAnemoneObject >=tempfishLimit)
			{
			PlayerPrefs.SetInt("SeaQuestIndex3",1);
			AddCurrentAwardedCoins(4);
			}
		}
		if (PlayerPrefs.GetInt("SeaQuestIndex4")== 0 && pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.PowderSorgeonFish)
		{
			PlayerPrefs.SetInt("SeaQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		break;
		case enivType.eLake:
			// Lake quests pay from slot 2.
			_currentEniv=2;
		if (PlayerPrefs.GetInt("lakeQuestIndex0")== 0 &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.Trout)
		{
			PlayerPrefs.SetInt("lakeQuestIndex0",1);
			AddCurrentAwardedCoins(1);
		}
		if (PlayerPrefs.GetInt("lakeQuestIndex1")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.PaintingObject)
		{
			PlayerPrefs.SetInt("lakeQuestIndex1",1);
			AddCurrentAwardedCoins(2);

		}
		
		if (PlayerPrefs.GetInt("lakeQuestIndex2")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.Roach)
		{
			// Catches one to nine only raise RoachObject; the tenth makes it 10, meets the limit
			// and pays quest 3.
			int tempfishLimit=10;
			int MycounterFishReachObject = PlayerPrefs.GetInt("RoachObject");
			MycounterFishReachObject ++;
			PlayerPrefs.SetInt("RoachObject",MycounterFishReachObject);
			if(MycounterFishReachObject >=tempfishLimit)
			{
			PlayerPrefs.SetInt("lakeQuestIndex2",1);
			AddCurrentAwardedCoins(3);

			}
			
		}
			
		if (PlayerPrefs.GetInt("lakeQuestIndex3")== 0 &&  pTempObjectCatagory== FishHandler._eObjectCatagory.Pikes)
		{
			int tempfishLimit=20;
			int myFishCatagoryCount=PlayerPrefs.GetInt("PikesObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("PikesObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("lakeQuestIndex3",1);
			AddCurrentAwardedCoins(4);

			}
			
		}
		if (PlayerPrefs.GetInt("lakeQuestIndex4")== 0  &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.JugObject)
		{
			PlayerPrefs.SetInt("lakeQuestIndex4",1);
			AddCurrentAwardedCoins(5);

		}
		break;
	
			case  enivType.ePond:
			// Pond quests pay from slot 3.
			_currentEniv=3;
		if (PlayerPrefs.GetInt("PondQuestIndex0")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.NecklaceObject)
		{
			// With a limit of 1, the first matching catch both stores a count of 1 and completes
			// the quest.
			int tempfishLimit=1;
			int myFishCatagoryCount=PlayerPrefs.GetInt("PNecklaceObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("PNecklaceObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("PondQuestIndex0",1);
			AddCurrentAwardedCoins(1);
			}
		
		}
		if (PlayerPrefs.GetInt("PondQuestIndex1")== 0 &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.Pikes)
		{
			PlayerPrefs.SetInt("PondQuestIndex1",1);
			AddCurrentAwardedCoins(2);

		}
		
		
	if (PlayerPrefs.GetInt("PondQuestIndex2")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.TreasureBoxObject)
		{
			int tempfishLimit=1;
			int myFishCatagoryCount=PlayerPrefs.GetInt("PTreasureBoxObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("PTreasureBoxObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("PondQuestIndex2",1);
			AddCurrentAwardedCoins(3);
			}
		
		}
		if (PlayerPrefs.GetInt("PondQuestIndex3")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.Redbreast_SunFish)
		{
			PlayerPrefs.SetInt("PondQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		if (PlayerPrefs.GetInt("PondQuestIndex4")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.FingerRingObject)
		{
			PlayerPrefs.SetInt("PondQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		break;
	
			case    enivType.eRiver:
			// River quests pay from slot 4.
			_currentEniv=4;
		if (PlayerPrefs.GetInt("riverQuestIndex0")== 0 && pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.BarBel)
		{
			PlayerPrefs.SetInt("riverQuestIndex0",1);
			AddCurrentAwardedCoins(1);
		}
		if (PlayerPrefs.GetInt("riverQuestIndex1")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.PistolObject)
		{
			int tempfishLimit=1;
			int myFishCatagoryCount=PlayerPrefs.GetInt("RPistolObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("RPistolObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("riverQuestIndex1",1);
			AddCurrentAwardedCoins(2);
			}
		
		}
		
		if (PlayerPrefs.GetInt("riverQuestIndex2")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.SodaBottleObject)
		{
			int tempfishLimit=2;
			int myFishCatagoryCount=PlayerPrefs.GetInt("RSodaBottleObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("RSodaBottleObject",myFishCatagoryCount);
			if(myFishCatagoryCount >= tempfishLimit)
			{
			PlayerPrefs.SetInt("riverQuestIndex2",1);
			AddCurrentAwardedCoins(3);
			}
		
		}
		if (PlayerPrefs.GetInt("riverQuestIndex3")== 0  &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.Gudgeon)
		{
			PlayerPrefs.SetInt("riverQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		if (PlayerPrefs.GetInt("riverQuestIndex4")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.Perch)
		{
			int tempfishLimit=15;
			int myFishCatagoryCount=PlayerPrefs.GetInt("RPerchsObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("RPerchsObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("riverQuestIndex4",1);
			AddCurrentAwardedCoins(5);
			}
		
		}
		
		break;

			
			case  enivType.eBeach:
			// Beach quests pay from slot 5.
			_currentEniv=5;
		if (PlayerPrefs.GetInt("BeachQuestIndex0")== 0 &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.MahiMahi)
		{
			PlayerPrefs.SetInt("BeachQuestIndex0",1);
			AddCurrentAwardedCoins(1);
		}
		if (PlayerPrefs.GetInt("BeachQuestIndex1")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.SwordObject)
		{
			int tempfishLimit=5;
			int myFishCatagoryCount=PlayerPrefs.GetInt("BSwordObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("BSwordObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("BeachQuestIndex1",1);
			AddCurrentAwardedCoins(2);
			}
		
		}
		
		if (PlayerPrefs.GetInt("BeachQuestIndex2")== 0 &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.BlueMarlin)
		{
			PlayerPrefs.SetInt("BeachQuestIndex2",1);
			AddCurrentAwardedCoins(3);
		}
		if (PlayerPrefs.GetInt("BeachQuestIndex3")== 0 && pTempObjectCatagory== FishHandler._eObjectCatagory.PistolObject)
		{
			// This key differs from the river's RPistolObject, so pistols caught at the beach are
			// counted separately from river pistols.
			int tempfishLimit=1;
			int myFishCatagoryCount=PlayerPrefs.GetInt("PistolObject");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("PistolObject",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("BeachQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		}
		
		if (PlayerPrefs.GetInt("BeachQuestIndex4")== 0 &&  pStoreFishWeight==20   && pTempObjectCatagory== FishHandler._eObjectCatagory.YellowFin_Tuna )
		{
			PlayerPrefs.SetInt("BeachQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		break;
	  case enivType.eDeepSea:
			// Deep-sea quests pay from slot 6.
			_currentEniv=6;
		if (PlayerPrefs.GetInt("deepseaQuestIndex0")== 0 &&  pTempObjectCatagory== FishHandler._eObjectCatagory.CannonballObject)
		{
			int tempfishLimit=2;
			int myFishCatagoryCount=PlayerPrefs.GetInt("CannonBallObjectCount");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("CannonBallObjectCount",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("deepseaQuestIndex0",1);
			AddCurrentAwardedCoins(1);
		}
		}
		// Here the flag is tested on its own and the category inside it, which behaves the same as
		// the combined conditions used elsewhere.
		if (PlayerPrefs.GetInt("deepseaQuestIndex1")== 0 )
		{
			int tempfishLimit=1;
		if(pTempObjectCatagory== FishHandler._eObjectCatagory.CannonObject)
		{
			int myFishCatagoryCount=PlayerPrefs.GetInt("CannonObjectCount");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("CannonObjectCount",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("deepseaQuestIndex1",1);
			AddCurrentAwardedCoins(2);
		}
		}
		}
		
		
		if (PlayerPrefs.GetInt("deepseaQuestIndex2")== 0 &&  pStoreFishWeight==20   && pTempObjectCatagory== FishHandler._eObjectCatagory.Mackerel)
		{
			PlayerPrefs.SetInt("deepseaQuestIndex2",1);
			AddCurrentAwardedCoins(3);
		}
		
		if (PlayerPrefs.GetInt("deepseaQuestIndex3")== 0 &&  pStoreFishWeight==20  && pTempObjectCatagory== FishHandler._eObjectCatagory.Grouper)
		{
			PlayerPrefs.SetInt("deepseaQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		if (PlayerPrefs.GetInt("deepseaQuestIndex4")== 0 )
		{
				// Fifty TriggerFish catches in this environment are needed; the total is stored
				// under the key TriggerFish.
				int tempfishLimit=50;
		if(pTempObjectCatagory== FishHandler._eObjectCatagory.TriggerFish)
		{
			int myFishCatagoryCount=PlayerPrefs.GetInt("TriggerFish");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("TriggerFish",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("deepseaQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		}
		}
		break;
			case     enivType.  eNile:
		// Nile quests pay from slot 7.
		_currentEniv=7;
		
		// Only this case touches the Mackerel counter, since the deep-sea Mackerel quest completes
		// on a single catch without one.
		if (PlayerPrefs.GetInt("NileQuestIndex0")== 0 &&     pTempObjectCatagory== FishHandler._eObjectCatagory.Mackerel)
		{
			int tempfishLimit=25;
			int myFishCatagoryCount=PlayerPrefs.GetInt("Mackerel");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("Mackerel",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("NileQuestIndex0",1);
			AddCurrentAwardedCoins(1);
		}
		}
		
		if (PlayerPrefs.GetInt("NileQuestIndex1")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.NileJug)
		{
			int tempfishLimit=5;
			int myFishCatagoryCount=PlayerPrefs.GetInt("NileJug");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("NileJug",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("NileQuestIndex1",1);
			AddCurrentAwardedCoins(2);
		}
		}
		
		if (PlayerPrefs.GetInt("NileQuestIndex2")== 0 &&    pTempObjectCatagory== FishHandler._eObjectCatagory.NileMask)
		{
			int tempfishLimit=10;
			int myFishCatagoryCount=PlayerPrefs.GetInt("NileMask");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("NileMask",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("NileQuestIndex2",1);
			AddCurrentAwardedCoins(3);
		}
		}
		
		if (PlayerPrefs.GetInt("NileQuestIndex3")== 0 &&  pTempObjectCatagory== FishHandler._eObjectCatagory.FJellyFish)
		{
			int tempfishLimit=10;
			int myFishCatagoryCount=PlayerPrefs.GetInt("FJellyFish");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("FJellyFish",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("NileQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		}
		
		if (PlayerPrefs.GetInt("NileQuestIndex4")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.PowderSorgeonFish)
		{
			PlayerPrefs.SetInt("NileQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		break;
			
			case   enivType. eAmazon:
			// Amazon quests pay from slot 8.
			_currentEniv=8;
		if (PlayerPrefs.GetInt("AmazonQuestIndex0")== 0 &&    pTempObjectCatagory== FishHandler._eObjectCatagory.PeacockBass)
		{
			int tempfishLimit=10;
			int myFishCatagoryCount=PlayerPrefs.GetInt("PeacockBass");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("PeacockBass",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("AmazonQuestIndex0",1);
			AddCurrentAwardedCoins(1);
			}
		}
		
		if (PlayerPrefs.GetInt("AmazonQuestIndex1")== 0 &&    pTempObjectCatagory== FishHandler._eObjectCatagory.Arapaima)
		{
			int tempfishLimit=20;
			int myFishCatagoryCount=PlayerPrefs.GetInt("Arapaima");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("Arapaima",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("AmazonQuestIndex1",1);
			AddCurrentAwardedCoins(2);
			}
		}
		
		if (PlayerPrefs.GetInt("AmazonQuestIndex2")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.Cachama)
		{
			int tempfishLimit=20;
			int myFishCatagoryCount=PlayerPrefs.GetInt("Cachama");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("Cachama",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("AmazonQuestIndex2",1);
			AddCurrentAwardedCoins(3);
			}
		}
		
		// Unlike the river and beach pistol quests, this one completes on the first pistol and
		// keeps no counter.
		if (PlayerPrefs.GetInt("AmazonQuestIndex3")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.PistolObject)
		{
			PlayerPrefs.SetInt("AmazonQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		
		if (PlayerPrefs.GetInt("AmazonQuestIndex4")== 0&&   pTempObjectCatagory== FishHandler._eObjectCatagory.WolfFish)
		{
			PlayerPrefs.SetInt("AmazonQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		break;
			case    enivType.eGreatBarrierReef:
			// Great Barrier Reef quests pay from slot 9.
			_currentEniv=9;
		if (PlayerPrefs.GetInt("GreatBarrierReefQuestIndex0")== 0 &&    pTempObjectCatagory== FishHandler._eObjectCatagory.ButterflyFish)
		{
			int tempfishLimit=20;
			int myFishCatagoryCount=PlayerPrefs.GetInt("ButterflyFish");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("ButterflyFish",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("GreatBarrierReefQuestIndex0",1);
			AddCurrentAwardedCoins(1);
			}
		}
		
		if (PlayerPrefs.GetInt("GreatBarrierReefQuestIndex1")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.DamselFish)
		{
			int tempfishLimit=10;
			int myFishCatagoryCount=PlayerPrefs.GetInt("DamselFish");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("DamselFish",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("GreatBarrierReefQuestIndex1",1);
			AddCurrentAwardedCoins(2);
			}
		}
		
		if (PlayerPrefs.GetInt("GreatBarrierReefQuestIndex2")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.Wrasse)
		{
			int tempfishLimit=20;
			int myFishCatagoryCount=PlayerPrefs.GetInt("Wrasse");
			myFishCatagoryCount++;
			PlayerPrefs.SetInt("Wrasse",myFishCatagoryCount);
			if(myFishCatagoryCount >=tempfishLimit)
			{
			PlayerPrefs.SetInt("GreatBarrierReefQuestIndex2",1);
			AddCurrentAwardedCoins(3);
			}
		}
		
		// Single-catch quest: the first cannonball caught in this environment pays quest 4.
		if (PlayerPrefs.GetInt("GreatBarrierReefQuestIndex3")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.CannonballObject)
		{
			PlayerPrefs.SetInt("GreatBarrierReefQuestIndex3",1);
			AddCurrentAwardedCoins(4);
		}
		
		if (PlayerPrefs.GetInt("GreatBarrierReefQuestIndex4")== 0 &&   pTempObjectCatagory== FishHandler._eObjectCatagory.CannonObject)
		{
			PlayerPrefs.SetInt("GreatBarrierReefQuestIndex4",1);
			AddCurrentAwardedCoins(5);
		}
		break;
		}
		
	}
	
}
