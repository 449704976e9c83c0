// Stand-in for the phone's native side (the Android/iOS plugin behind ExternalInterfaceHandler), not a
// real ad network, store or rating service: it logs each request, answers every purchase unpaid
// ("false") unless a test has set PayPurchases, and ends the program on the quit request.
using UnityEngine;

public static class NativeInterface
{
	// Only a test sets this; the store then answers every purchase paid.
	public static bool PayPurchases;

	public static string Request(string psRequest, string psData)
	{
		switch (psRequest)
		{
			case "InAppConsumable":
			case "InAppNonConsumable":
				UnityHost.WriteLog("store: " + psRequest + " " + psData + ": " + (PayPurchases ? "paid" : "unpaid"));
				return PayPurchases ? "true" : "false";
			case "Show_FullScreen_Ads":
				UnityHost.WriteLog("ad: full screen");
				break;
			case "Show_Banner_Top_Ads":
				UnityHost.WriteLog("ad: banner top");
				break;
			case "Show_Banner_Bottom_Ads":
				UnityHost.WriteLog("ad: banner bottom");
				break;
			case "Hide_Banner_Ads":
				UnityHost.WriteLog("ad: banner hidden");
				break;
			case "RateApplication":
				UnityHost.WriteLog("rate the app: asked");
				break;
			case "ApplicationQuit":
				UnityHost.WriteLog("quit");
				Application.Quit();
				break;
		}
		return "true";
	}
}
