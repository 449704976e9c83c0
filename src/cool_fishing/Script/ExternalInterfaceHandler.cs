using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	InAppConsumable,
	InAppNonConsumable,
	Show_FullScreen_Ads,
	Show_Banner_Top_Ads,
	Show_Banner_Bottom_Ads,
	Hide_Banner_Ads,
	RateApplication,
	ApplicationQuit
}

// The bridge to the phone's native side: ads, the in-app store, rate-the-app and quit.
public class ExternalInterfaceHandler : MonoBehaviour
{
	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	public static ExternalInterfaceHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	// Hands the request to the native side; its answer ("true" or "false") goes to the callback.
	// Once the ads are removed (PlayerPrefs "RemoveAdd" = 1) no ad is asked for.
	public void SendRequest(eEXTERNAL_REQ_TYPE peReqType, string psData, ReceivedCallBack pCallBack)
	{
		if (PlayerPrefs.GetInt("RemoveAdd") == 1 && (peReqType == eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads
			|| peReqType == eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads || peReqType == eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads))
		{
			return;
		}
		string sStatus = NativeInterface.Request(peReqType.ToString(), psData);
		if (pCallBack != null)
		{
			pCallBack(peReqType, psData, sStatus);
		}
	}
}
