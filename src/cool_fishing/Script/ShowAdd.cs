/*
 * Requests ads from ExternalInterfaceHandler once, in Start, based on its inspector flags. On a
 * game-over screen with showFullAdd, it counts entries in PlayerPrefs "Counter" and shows a
 * full-screen ad on every fifth. Elsewhere it shows a bottom or top banner or hides banners, and
 * with showFullAdd it shows a full-screen ad after a delay of 1.0 or 0.6 seconds.
 */
using UnityEngine;
using System.Collections;

public class ShowAdd : MonoBehaviour {

    public bool showAdd;
    public bool showFullAdd;
    
    public bool _addPlace;
    public bool _addMoredelay;
 float mdelay;
 public bool _gameover;

    // Use this for initialization
    void Start()
    {
        if (_addMoredelay)
        {
            mdelay = 1.0f;
        }
        else
        {
            mdelay = 0.6f;
        }
        if (showFullAdd && _gameover )
        {
           
            PlayerPrefs.SetInt("Counter", PlayerPrefs.GetInt("Counter") + 1);

            // Counter 4 becomes 5 here, so the ad is requested and the counter goes back to 0.
            if (PlayerPrefs.GetInt("Counter") >= 5)
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
                
                PlayerPrefs.SetInt("Counter", 0);

            }
        }
        if (showAdd && _addPlace == false && _gameover == false)
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
        }
        if (showAdd && _addPlace == true && _gameover == false)
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty, null);
        }
        if (showAdd == false && _gameover == false)
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
        }
        if (showFullAdd && _gameover == false)
        {
            StartCoroutine(WaitAndPrint(mdelay));
        }

        
    }
    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
    }
  
}
