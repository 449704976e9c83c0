/*
 * Shop screen that shows the coin balance and four price labels, and sends a consumable in-app
 * request with id "1" to "5" for each shop button. The InAppPurchase callback credits coins for a
 * successful id, and sets the RemoveAdd flag that also hides _text at start. Back navigation goes
 * to EnviromentSelectionScreen when _eniv is set, and to ToolBoxScreen otherwise.
 */
using UnityEngine;

public class ShopScreenGUIItemManager : GUIItemsManager 
{	
	public static ShopScreenGUIItemManager Instance;
	public GUIText[] _MoneyValuse;
	
	private string[] keys;
	public Transform _text;
	public GUIText _coins;
	public bool _eniv;
	private void Awake()
	{
		// Six slots are created and the first four are replaced with price strings. SetMoneyValue
		// reads only those four, so _MoneyValuse needs at least four labels.
		keys = new string[]{"1", "2", "3", "4", "5", "6"};
			keys[0]=("$0.99");
			keys[1]=("$1.99");
			keys[2]=("$2.99");
			keys[3]=("$3.99");
	}
	
	private void Start()
	{		
		// The static instance is set in Start, so it is null for anything reading it before this
		// screen starts.
		Instance = this;
		Init();  
		SetMoneyValue();	
		_coins.text= PlayerPrefs.GetInt("TotalCoins").ToString();
		
		// Reuses the same flag a successful purchase writes, so _text stays hidden on later
		// visits.
		if(PlayerPrefs.GetInt("RemoveAdd") == 1)
		{				
			_text.active = false;
		}				
	}
	
	private void SetMoneyValue()
	{
		_MoneyValuse[0].text = keys[0];
		_MoneyValuse[1].text = keys[1];
		_MoneyValuse[2].text = keys[2];
		_MoneyValuse[3].text = keys[3];
		
	
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{				
		// Clicks are ignored until the manager reaches the Settled state.
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
		  if(item.name == "Shop1")
		  {
			 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"1",InAppPurchase);	
		  }	
					
		  else if(item.name == "Shop2")
		  {
			 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"2",InAppPurchase);	
		  }	
		  else if(item.name == "Shop3")
		  {
			 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"3",InAppPurchase);	
		  }				
		  else if(item.name == "Shop4")
		  {
			 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"4",InAppPurchase);	
		  }			
		  else if(item.name == "Shop5")
		  {
			 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"5",InAppPurchase);	
		  }	
		  else if(item.name == "BackButton")
		  {
				_screenManager.LoadScreen("ToolBoxScreen");		  
		  }
		  else if(item.name == "BackButton1")
		  {
				_screenManager.LoadScreen("EnviromentSelectionScreen");		  
		  }
				
		}				
    
	}
	private void PurchaseAddCoins(int pAddedCoins)
	{
		// The label is refreshed from the TotalCoins key, the same key Start reads for the initial
		// display.
		ScoreManager.Instance.AddCoins(pAddedCoins);

		_coins.text= PlayerPrefs.GetInt("TotalCoins").ToString();
	}
	
	private void InAppPurchase(eEXTERNAL_REQ_TYPE reqType,string requestedId,string receivedStatus)
	{
		Debug.Log("AddCoins");
		switch(reqType)
		{
			case eEXTERNAL_REQ_TYPE.InAppConsumable :
			
					// Only the exact string "true" counts as success. Any other status changes
					// nothing.
					if(receivedStatus == "true")
					{
						// Any successful consumable purchase sets RemoveAdd, whatever the id.
						PlayerPrefs.SetInt("RemoveAdd",1);
						_text.active = false;
						switch(requestedId)
						{
							// Coins credited per id: "1" gives 100, "2" 300, "3" 500, "4" 2000 and
							// "5" 5000. An unmatched id credits nothing.
							case "1" :PurchaseAddCoins(100);
										break;
							case "2" :PurchaseAddCoins(300);
										break;
							case "3" :PurchaseAddCoins(500);
										break;
							case "4" :PurchaseAddCoins(2000);
										break;
							case "5" :PurchaseAddCoins(5000);
										break;
						}
					}
					else
					{
						
					}
					break;
			// A successful non-consumable request only logs and grants nothing.
			case eEXTERNAL_REQ_TYPE.InAppNonConsumable :
			
					if(receivedStatus == "true")
					{
						switch(requestedId)
						{
							case "1" :Debug.Log("InAppNonConsumable: Request 1 completed");
										break;
							case "2" :Debug.Log("InAppNonConsumable: Request 1 completed");
											break;
							case "3" :
										break;
						}
					}
					else
					{
						
					}
					break;
			default :
					Debug.Log("InAppPurchase()....Invalid received Data");
					break;
		}
	}	
	public override void OnBackButton()
	{
		if(_eniv)
		{
			_screenManager.LoadScreen("EnviromentSelectionScreen");
		}
		else
		{
		_screenManager.LoadScreen("ToolBoxScreen");
		}
	}
}
