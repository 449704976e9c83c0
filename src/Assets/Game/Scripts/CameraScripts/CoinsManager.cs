using UnityEngine;
using System.Collections.Generic;

// Pays a catch's coins: adds them to the total and flies coins (MoveCoins) to the counter; the game
// over screen's Keep and Release wait until they have arrived.
public class CoinsManager : MonoBehaviour
{
	public static CoinsManager _instances;
	public bool _addCoins;
	public GameObject _coinCamera;
	public GameObject _coinObject;
	public Vector3 _coinsStartPoint;
	public Vector3 _coinsTargetPoint;
	public Vector3 _coinsSpacing = new Vector3(0f, -0.5f, 0f);
	public int _maxCoinObjects = 5;

	private List<GameObject> mCoins = new List<GameObject>();

	void Awake()
	{
		_instances = this;
	}

	void Update()
	{
		if (!_addCoins)
		{
			return;
		}
		foreach (GameObject coin in mCoins)
		{
			if (coin != null)
			{
				return;
			}
		}
		mCoins.Clear();
		_addCoins = false;
		if (GameOverScreenGUiItemManager._instance != null)
		{
			GameOverScreenGUiItemManager._instance.ActiveButton();
		}
	}

	public void GenCoins(int piCoins)
	{
		ScoreManager.Instance.AddCoins(piCoins);
		_addCoins = true;
		_coinCamera.SetActive(true);
		for (int i = 0; i < Mathf.Min(piCoins, _maxCoinObjects); i++)
		{
			GameObject coin = (GameObject)Instantiate(_coinObject, _coinsStartPoint + _coinsSpacing * i, Quaternion.identity);
			coin.GetComponent<MoveCoins>()._targetPoint = _coinsTargetPoint;
			mCoins.Add(coin);
		}
	}

	public void DisableCamrea()
	{
		_coinCamera.SetActive(false);
	}
}
