/*
 * Keeps the player's coin total, saved in PlayerPrefs under "TotalCoins"; Awake publishes the
 * instance through the static `Instance`.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

    public static ScoreManager Instance;
    private int miCoins;

	// Use this for initialization
	void Start () 
    {
        miCoins = 0;
        miCoins = PlayerPrefs.GetInt("TotalCoins");
	}
	
    void Awake()
    {
        Instance = this;
    }

    public int GetCoins()
    {
        miCoins = PlayerPrefs.GetInt("TotalCoins");
        return miCoins;
    }

    /// <summary>
    /// Adds to the cached total rather than re-reading PlayerPrefs, then saves the result.
    /// </summary>
    public void AddCoins(int piCoins)
    {
        miCoins = miCoins + piCoins;
        PlayerPrefs.SetInt("TotalCoins",miCoins);
    }

    public void DeductionOfCoins(int piCoins)
    {
        miCoins = miCoins - piCoins;
        PlayerPrefs.SetInt("TotalCoins", miCoins);
    }
}
