/*
 * Level pairs a map name with that level's fish objects, and Fish keeps one per level;
 * FishCreation passes an index to ObjectGenEditor._instance.StoreData.
 */
using UnityEngine;

[System.Serializable]
public class Level
{
    public string _mapName;

    public GameObject[] FishObject;
}
public class Fish : MonoBehaviour {
    public GameObject _fishReferences;
    public Level[] _level;
    public int g;
    void start()
    {
      
    }
   
    public void FishCreation(int i)
    {
        ObjectGenEditor._instance.StoreData(i);

    }
}
