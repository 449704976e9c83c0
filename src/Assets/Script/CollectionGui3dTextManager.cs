/*
 * In Awake, each of 36 TextMesh labels is filled with an integer count read from PlayerPrefs, so
 * the labels show saved values before the first frame. The count keys come in nine runs of four
 * that share a name prefix, and the array index fixes which label shows which count. Two further
 * methods read the per-area state keys, such as "PondCollection", that CheckButtonClickHandler
 * sets to 2. PlayerPrefs.GetInt returns 0 for a key that was never saved.
 */
using UnityEngine;

public class CollectionGui3dTextManager : MonoBehaviour {	
	public TextMesh[] _CollectionObject;
	public GameObject[] _CollectButton;	
	// Use this for initialization
	void Awake () {
		// Awake runs before any Start, so other scripts that read the labels in their own Start
		// see the saved counts.
		DisplayObjectCount();
	}

	void Start () {}
	
	/// <summary>
	/// _CollectionObject needs at least 36 elements, or the indexing throws
	/// IndexOutOfRangeException. Changing a key's spelling breaks the link to whatever code saves
	/// that count, and the label shows 0.
	/// </summary>
	void DisplayObjectCount()
	{
		// Indices 0 to 3 belong to the "P" keys, 4 to 7 to "L", 8 to 11 to "R", 12 to 15 to "B",
		// 16 to 19 to "S", 20 to 23 to "DS", 24 to 27 to "A", 28 to 31 to "Nile", and 32 to 35 to
		// "Gr".
		_CollectionObject[0].text =   PlayerPrefs.GetInt("PBootCount").ToString();
		_CollectionObject[1].text =   PlayerPrefs.GetInt("PFingerRingCount").ToString();
		_CollectionObject[2].text =   PlayerPrefs.GetInt("PTreasureBoxCount").ToString();
		_CollectionObject[3].text =   PlayerPrefs.GetInt("PNecklaceCount").ToString();
		_CollectionObject[4].text =   PlayerPrefs.GetInt("LTreasureBoxCount").ToString();
		_CollectionObject[5].text =   PlayerPrefs.GetInt("LJugCount").ToString();
		_CollectionObject[6].text =   PlayerPrefs.GetInt("LWineBottleCount").ToString();
		_CollectionObject[7].text =   PlayerPrefs.GetInt("LPaintingObject").ToString();
		_CollectionObject[8].text =   PlayerPrefs.GetInt("RPistolObjectCount").ToString();
		_CollectionObject[9].text =   PlayerPrefs.GetInt("RSodaBottleCount").ToString();	
		_CollectionObject[10].text =   PlayerPrefs.GetInt("RTyreCount").ToString();
		_CollectionObject[11].text =   PlayerPrefs.GetInt("RTreasureBoxCount").ToString();
		_CollectionObject[12].text =   PlayerPrefs.GetInt("BLogCount").ToString();
		_CollectionObject[13].text =   PlayerPrefs.GetInt("BPistolObjectCount").ToString();
		_CollectionObject[14].text =   PlayerPrefs.GetInt("BSwordCount").ToString();		
		_CollectionObject[15].text =   PlayerPrefs.GetInt("BTreasureBoxCount").ToString();
		_CollectionObject[16].text =   PlayerPrefs.GetInt("SLifebeltCount").ToString();
		_CollectionObject[17].text =   PlayerPrefs.GetInt("SHelmetCount").ToString();
		_CollectionObject[18].text =   PlayerPrefs.GetInt("SShipwheelCount").ToString();
		_CollectionObject[19].text =   PlayerPrefs.GetInt("STreasureBoxCount").ToString();
		_CollectionObject[20].text =   PlayerPrefs.GetInt("DSCannonCount").ToString();
		_CollectionObject[21].text =   PlayerPrefs.GetInt("DSCannonballCount").ToString();
		_CollectionObject[22].text =   PlayerPrefs.GetInt("DSDiverCount").ToString();
		_CollectionObject[23].text =   PlayerPrefs.GetInt("DSPirateHat").ToString();
		_CollectionObject[24].text =   PlayerPrefs.GetInt("ACannonCount").ToString();
		_CollectionObject[25].text =   PlayerPrefs.GetInt("ACannonBallCount").ToString();
		_CollectionObject[26].text =   PlayerPrefs.GetInt("ATreasureCount").ToString();		
		_CollectionObject[27].text =   PlayerPrefs.GetInt("ApistolCount").ToString();
		_CollectionObject[28].text =   PlayerPrefs.GetInt("NileJugCount").ToString();
		_CollectionObject[29].text =   PlayerPrefs.GetInt("NileMaskCount").ToString();
		_CollectionObject[30].text =   PlayerPrefs.GetInt("NIleVaseCount").ToString();
		_CollectionObject[31].text =   PlayerPrefs.GetInt("NileSealCount").ToString();
		_CollectionObject[32].text =   PlayerPrefs.GetInt("GrCanonCount").ToString();
		_CollectionObject[33].text =   PlayerPrefs.GetInt("GrCanonBallCount").ToString();
		_CollectionObject[34].text =   PlayerPrefs.GetInt("GrDRiverCount").ToString();		
		_CollectionObject[35].text =   PlayerPrefs.GetInt("GrPirateHatCount").ToString();
	}
	
	/// <summary>
	/// Each area key is read anew for every comparison and checked against 0, 1 and 2 in that
	/// order. A never-saved key reads as 0, and a value outside 0 to 2 matches no branch.
	/// </summary>
	public void ButtonsActivationCheck()
	{
		// After a click on the PondCollect button, CheckButtonClickHandler stores 2 here, which
		// selects the third branch.
		if(PlayerPrefs.GetInt("PondCollection") == 0)//pond
		{
			
		}else if(PlayerPrefs.GetInt("PondCollection") == 1)//pond
		{
		}else if(PlayerPrefs.GetInt("PondCollection") == 2)//pond
		{
		}
		
		if(PlayerPrefs.GetInt("LakeCollection") == 0)//lake
		{
			
		}else if(PlayerPrefs.GetInt("LakeCollection") == 1)//lake
		{
		}else if(PlayerPrefs.GetInt("LakeCollection") == 2)//lake
		{
		}
		
		
		if(PlayerPrefs.GetInt("RiverCollection") == 0)//river
		{
			
		}else if(PlayerPrefs.GetInt("RiverCollection") == 1)//river
		{
		}else if(PlayerPrefs.GetInt("RiverCollection") == 2)//river
		{
		}
		
		
		// The key is spelled "BeachdCollection", the same as in CheckButtonClickHandler; both must
		// stay identical.
		if(PlayerPrefs.GetInt("BeachdCollection") == 0)//beach
		{
			
		}else if(PlayerPrefs.GetInt("BeachdCollection") == 1)//beach
		{
		}else if(PlayerPrefs.GetInt("BeachdCollection") == 2)//beach
		{
		}

		if(PlayerPrefs.GetInt("SeaCollection") == 0)//sea
		{
			
		}else if(PlayerPrefs.GetInt("SeaCollection") == 1)//sea
		{
		}else if(PlayerPrefs.GetInt("SeaCollection") == 2)//sea
		{
		}
		
		
		if(PlayerPrefs.GetInt("DeepCollection") == 0)//deepsea
		{
			
		}else if(PlayerPrefs.GetInt("DeepCollection") == 1)//deepsea
		{
		}else if(PlayerPrefs.GetInt("DeepCollection") == 2)//deepsea
		{
		}
	}
	
	/// <summary>
	/// For each area whose state key is still 0, it reads that area's four item counts; these are
	/// the same keys that DisplayObjectCount shows at indices 0 to 23.
	/// </summary>
	void EnviromentCollectionCheck()
	{
		if(PlayerPrefs.GetInt("PondCollection") == 0)//pond
		{
			int pBootCount = PlayerPrefs.GetInt("PBootCount");
			int pFingerRingCount = PlayerPrefs.GetInt("PFingerRingCount");
			int pTrease = PlayerPrefs.GetInt("PTreasureBoxCount");
			int pNeckLaceCount = PlayerPrefs.GetInt("PNecklaceCount");
			
		}
		
		if(PlayerPrefs.GetInt("LakeCollection") == 0)//LAKE
		{
			int Ltrea = PlayerPrefs.GetInt("LTreasureBoxCount");
			int LJug = PlayerPrefs.GetInt("LJugCount");
			int Lwine = PlayerPrefs.GetInt("LWineBottleCount");
			int LPainting = PlayerPrefs.GetInt("LPaintingObject");
		}
		
		
		if(PlayerPrefs.GetInt("RiverCollection") == 0)//RIVER
		{
			int Rpis = PlayerPrefs.GetInt("RPistolObjectCount");
			int RSoda = PlayerPrefs.GetInt("RSodaBottleCount");
			int RTyre = PlayerPrefs.GetInt("RTyreCount");
			int Rtrea  = PlayerPrefs.GetInt("RTreasureBoxCount");
		}
		
		
		if(PlayerPrefs.GetInt("BeachdCollection") == 0)//BEACH
		{
			int BLog = PlayerPrefs.GetInt("BLogCount");
			int BPis  = PlayerPrefs.GetInt("BPistolObjectCount");
			int BSwo = PlayerPrefs.GetInt("BSwordCount");
			int Btrea = PlayerPrefs.GetInt("BTreasureBoxCount");
		}

		if(PlayerPrefs.GetInt("SeaCollection") == 0)//SEA
		{
			int SLife = PlayerPrefs.GetInt("SLifebeltCount");
			int SHel  = PlayerPrefs.GetInt("SHelmetCount");
			int SShip = PlayerPrefs.GetInt("SShipwheelCount");
			int Strea  = PlayerPrefs.GetInt("STreasureBoxCount");
		}
		
		
		// The deep-sea counts here use "DSPirateHat" without the "Count" suffix, matching index 23
		// of DisplayObjectCount.
		if(PlayerPrefs.GetInt("DeepCollection") == 0)//DEEPSEA
		{
			int DCannon = PlayerPrefs.GetInt("DSCannonCount");
			int DBall = PlayerPrefs.GetInt("DSCannonballCount");
			int DRiver = PlayerPrefs.GetInt("DSDiverCount");
			int DHat = PlayerPrefs.GetInt("DSPirateHat");
		}
	}
}
