/*
 * Holds per-environment tables of catchable objects and turns one chosen entry into the live
 * values for the next catch. StoreData is the entry point: it picks an object index for an
 * environment, favouring the last five entries as calls build up, records that environment's
 * distance, and passes the index to CurrentData. CurrentData draws each value from the entry's
 * ranges, derives reel and line values from the drawn minimum weight, spawns the entry's prefab
 * onto the shared Fish script, and pushes flags into GameManager. The counter StoreData reads
 * carries over between calls until a last-five pick or Reset zeroes it.
 */
using UnityEngine;


	/// <summary>
	/// Inspector-edited settings for one catchable object; CurrentData reads the range arrays at
	/// indices 0 and 1 as a min and max pair, except the coin range, whose index 0 is never read.
	/// </summary>
	[System.Serializable]
	public class ObjectData {
		public enum _eObjectCatagory
		{
			None=0,
			BarBel,
			Black_Crappie,
			Bluegill,
			Channel_Catfish,
			Common_Carp,
			Gudgeon,
			Largemouth_Bass,
			Perch,
			Pikes,
			Redbreast_SunFish,
			Roach,
			Trout,
			YellowFin_Tuna,
			AnchorObject,
			BootObject,
			CannonballObject,
			CannonObject,
			DiverObject,
			FingerRingObject,
			HelmetObject,
			JugObject,
			LifebeltObject,
			LogObject,
			NecklaceObject,
			PaintingObject,
			PirateHatObject,
			PistolObject,
			ShipwheelObject,
			SodaBottleObject,
			SwordObject,
			TreasureBoxObject,
			TyreObject,
			WineBottleObject,
			Anemone,
			AngelFish,
			BlueMarlin,
			BlueTang,
			Grouper,
			Mackerel,
			MahiMahi,
			PowderSorgeonFish,
			SchoolingBannerFish,
			TriggerFish,
			Wahoo,
			YellowFish,
			FGlobefish,
			RayFish,
			FJellyFish,
			FNemo,
			FOyster,
			FShark,
			FStarFish,
			FTune,
			FTurtle,
			FPeacockBass,
			FArapaima,
			Fpicuda,
			FRedTailCatFish,
			FCachama,
			FNeedleJaw,
			FPiranha,
			FVampire,
			FWolf ,
			FNilePerch,
			FTilapia,
			FButterfly,
			FClownFish,
			FDamselFish,
			FNewTriggerFish,
			FSurgeonFish,
			FWrasseFish,
			FBream ,
			TriggerFish1,
			FGrouperNew,
			FArawana , 
			NileJug,
			NileMask,
			NileMilkJug,
			NileSeal,
			NIleVase,

		}

		public _eObjectCatagory _eCurrentObjectCatagory;
		public int[] _objectMaxWeightRange;
		public float[] _objectMinWeightRange;
		public float _strengthPower;
		public float[] _fishEscapedTimeRange;
		public float[] _fishForceSpeed;
		public float[] _objectGenTimeDelayRange;
		public int[] _coinsValueRange;
		public GameObject _object;
		public float _reelFreeValue;
		public float _lineStrength;
		public int _SarkFish;
		public bool _obsticaltype ;
	public int mcounter1 ;
	}

	/// <summary>
	/// One environment's object list; StoreData indexes _levelGen with the same environment number
	/// it uses for envBasedDis, so the two arrays must line up entry for entry.
	/// </summary>
	[System.Serializable]
	public class LevelGen {
		public enum eEnivType
		{
			ePond=0,
			eLake,
			eSea,
			eBeach,
			eRiver,
			eDeepSea,
			eAmazon,
			eNile,
			eGreatBarrierReef
		}

		public eEnivType _enivType;
		public ObjectData[] _object;
		public int _mapObjectSize ;
	}

	public class ObjectGenEditor : MonoBehaviour {

	public LevelGen[] _levelGen;

	public static ObjectGenEditor _instance;
	
	public int _objectMaxWeight;
	public float _objectMinWeight;
	public float _ObjectStrengthPower;
	public float _fishEscapedTime;
	public float _fishForceSpeed;
	public float _objectGenTimeDelay;
	public int _coinsValueRange;
	public Fish _fishScript;
	public float _reelFreeValue;
	public float _lineStrength;
	public float _fishLineStrengthValue;
	/// <summary>
	/// Counts StoreData calls since the last pick from the final five entries; zeroed by such a
	/// pick or by Reset.
	/// </summary>
	int mcounter = 0 ;
	public float[] envBasedDis;
	public float _currentdis ;
	public int _sarkFishEnable ;
	public int m;
	
	void Start () {
		_instance = this;
	}
	
	public void CurrentData(int pIlevel,int pIObjectNo)
	{	
		// Integer Random.Range excludes its maximum, so a stored range of {5, 10} yields 5 to 9;
		// the float ranges below include both ends.
		_objectMaxWeight = Random.Range (_levelGen[pIlevel]._object[pIObjectNo]._objectMaxWeightRange[0],
		                                 _levelGen[pIlevel]._object[pIObjectNo]._objectMaxWeightRange[1]);
		_objectMinWeight = Random.Range (_levelGen[pIlevel]._object[pIObjectNo]._objectMinWeightRange[0],
		                                 _levelGen[pIlevel]._object[pIObjectNo]._objectMinWeightRange[1]);
		_ObjectStrengthPower = _levelGen[pIlevel]._object[pIObjectNo]._strengthPower;
		_fishEscapedTime = Random.Range (_levelGen[pIlevel]._object[pIObjectNo]._fishEscapedTimeRange[0],
		                                 _levelGen[pIlevel]._object[pIObjectNo]._fishEscapedTimeRange[1]);
		_fishForceSpeed = Random.Range (_levelGen[pIlevel]._object[pIObjectNo]._fishForceSpeed[0],
		                                 _levelGen[pIlevel]._object[pIObjectNo]._fishForceSpeed[1]);
		_objectGenTimeDelay =  Random.Range (_levelGen[pIlevel]._object[pIObjectNo]._objectGenTimeDelayRange[0],
		                                     _levelGen[pIlevel]._object[pIObjectNo]._objectGenTimeDelayRange[1]);
		// Coins start at 1 whatever index 0 holds: a stored {0, 8} draws 1 to 8, because the int
		// maximum is exclusive and gets +1.
		_coinsValueRange = Random.Range (1,
		                                 _levelGen[pIlevel]._object[pIObjectNo]._coinsValueRange[1]+1);
		GameManager.instance._obsticalType  = _levelGen[pIlevel]._object[pIObjectNo]._obsticaltype ; 
		 // A drawn minimum weight of 12.5 gives a reel-free value of 1.25.
		 _reelFreeValue = _objectMinWeight/10f;

		// Bands on the drawn minimum weight set _lineStrength: 12.5 lands in the 10 to 14 band and
		// gives 0.0025f, while 50 or more falls to the last branch and gives 0.9f.
		if(_objectMinWeight < 3 )
		{
			_lineStrength = 0.0015f;
			_fishLineStrengthValue = 0.0002f;
		}
		else if(_objectMinWeight >= 3 && _objectMinWeight < 10 )
		{
			_lineStrength = 0.002f ;
			_fishLineStrengthValue = 0.0002f;
		}
		else if(_objectMinWeight >= 10 && _objectMinWeight < 14 )
		{
			_lineStrength = 0.0025f ;
			_fishLineStrengthValue = 0.0002f;
		}
		else if(_objectMinWeight >= 14 && _objectMinWeight < 20 )
		{
			_lineStrength = 0.0035f ;
			_fishLineStrengthValue = 0.0002f;
		}
		else if(_objectMinWeight >= 20 && _objectMinWeight < 30 )
		{
			_lineStrength = 0.005f ;
			_fishLineStrengthValue = 0.0002f;
		}
		else if(_objectMinWeight >= 30 && _objectMinWeight < 35 )
		{
			_fishLineStrengthValue = 0.0002f;
			_lineStrength = 0.006f ;
		}
		else if(_objectMinWeight >= 35 && _objectMinWeight < 50 )
		{
			_fishLineStrengthValue = 0.0002f;
			_lineStrength = 0.0065f ;
		}
		else
		{
			_fishLineStrengthValue =100f;
			_lineStrength = 0.9f ;
		}
		_fishLineStrengthValue = 0.0002f;


		// The spawned prefab is parked at y = -100 and stored on the shared Fish script, replacing
		// whatever reference was held there.
		_fishScript._fishReferences = (GameObject)Instantiate(_levelGen[pIlevel]._object[pIObjectNo]._object);
		  _fishScript._fishReferences.transform.position = new Vector3(0,-100,0);
		// This only sets the treasure flag; nothing in this method sets it back to false.
		if(_fishScript._fishReferences.CompareTag("TreasureObject"))
		{
			GameManager.instance._IsTreasureObject = true ;

		}

		
	}

	public void StoreData(int pICurrentEnv)
	{
		
		_currentdis = envBasedDis[pICurrentEnv];
		mcounter ++ ;

		int lrandomObj ;
		// With lrand uniform over 0 to 9 and mcounter at n calls since the last reset, the
		// last-five branch wins with chance n/10, so it is certain by the tenth call.
		int lrand = Random.Range(0,10);

		if(mcounter>lrand)
		{
			// Assumes the list holds at least five entries; with twelve entries this draws index 7
			// to 11, and the else branch draws 0 to 6.
			lrandomObj = Random.Range(_levelGen[pICurrentEnv]._object.Length-5,_levelGen[pICurrentEnv]._object.Length);
			mcounter = 0 ; 
		}
		else
		{
			lrandomObj = Random.Range(0,_levelGen[pICurrentEnv]._object.Length-5);
		}
		

		CurrentData(pICurrentEnv,lrandomObj);

	}
	public void Reset()
	{
		mcounter = 0 ;
	}

}
