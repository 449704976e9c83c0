/*
 * Shows in each TextMesh the integer saved under "FishName" plus its index, or 0 when nothing is
 * saved.
 */
using UnityEngine;

public class TrophyFishTextManager : MonoBehaviour {
	
	public TextMesh[] _CollectionFish;
	
	// Use this for initialization
	void Awake () {
	ShowFishCountManager();
	}
	
	void ShowFishCountManager()
	{
	for(int i = 0;i < _CollectionFish.Length;i++)
	{
	_CollectionFish[i].text = PlayerPrefs.GetInt ("FishName" + i).ToString();
	}
	}
}
