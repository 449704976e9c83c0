/*
 * Drives the tackle shop screen with three tabs (bait, rod, reel), each showing a row of item
 * slots. Each slot's state is stored in PlayerPrefs under keys such as "RodObjectState" plus the
 * slot index: 0 locked, 1 owned, 2 selected. A tab press runs OnButtonClickEvent to swap tab
 * textures and fill slot images and names from that tab's arrays. ToolBoxButtonActivation then
 * repaints locks and purchase buttons from the stored states. A slot press goes through
 * OnCoinButtonPressed to the tab's setter, which buys, selects or leaves the slot and then
 * repaints.
 */
using UnityEngine;

public class ToolBoxGuiItemManager : GUIItemsManager
{
    /// <summary>
    /// Slot image holders; OnButtonClickEvent indexes each tab's texture array by slot, so
    /// _BaitTextures, _RodTextures and _ReelTextures need at least this many entries.
    /// </summary>
    public GUITexture[] _GuiImageToolBox;
    public Texture[] _BaitTextures;
    public Texture[] _RodTextures;
    public Texture[] _ReelTextures;
    public Texture2D _BaitButtonNormalTexture;
    public Texture2D _BaitButtonSelectedTexture;
    public Texture2D _RodButtonNormalTexture;
    public Texture2D _RodButtonSelectedTexture;
    public Texture2D _ReelButtonNormalTexture;
    public Texture2D _ReelButtonSelectedTexture;
    public GUIItemButton _BaitButton;
    public GUIItemButton _RodButton;
    public GUIItemButton _ReelButton;
    public GameObject[] _PurchaseButton;
    /// <summary>
    /// Slot labels; their count sets how many slots ToolBoxButtonActivation and the three setters
    /// walk, so _Locks and _PurchaseCoinButtons must be at least as long.
    /// </summary>
    public GUIText[] _PurchaseButtonCoinText;
    public Texture2D _LockNormalTexture;
    public Texture2D _LockUnlockTexture;
    public GUITexture[] _Locks;
    /// <summary>
    /// Item name labels, filled by slot index from _RodNameArray, _ReelNameArray or _BaitNameArray,
    /// which must be at least this long.
    /// </summary>
    public GUIText[] _ObjectName;
    public string[] _RodNameArray;
    public string[] _ReelNameArray;
    public string[] _BaitNameArray;
    public Material _reelMat;
  
    /// <summary>
    /// Tab currently shown; it decides which PlayerPrefs key prefix ToolBoxButtonActivation and
    /// OnCoinButtonPressed use.
    /// </summary>
    public _eSelectedToolBox _eCurrentToolBox;
    private GUIItem mCurrentPressedButton;
    /// <summary>
    /// Used by stored slot state: 4 and 5 for locked (normal, then pressed and hover), 0 and 1 for
    /// owned, 2 and 3 for selected, so at least six entries are needed.
    /// </summary>
    public Texture2D[] _ButtonTextures;
    public GUIItemButton[] _PurchaseCoinButtons;
    private void Start()
    {
        Init();
        // PlayerPrefs.GetInt returns 0 for a missing key. On first launch this marks slot 0 of the
        // rod and reel tabs as selected, and the OneTime flag keeps it from running again. No bait
        // starts selected.
        if (PlayerPrefs.GetInt("OneTime") == 0) { 
        PlayerPrefs.SetInt("RodObjectState0", 2);
        PlayerPrefs.SetInt("ReelObjectState0", 2);
        PlayerPrefs.SetInt("OneTime", 1);
        }
        // The screen opens on the Rod tab, disabling its tab button the same way the RodButton
        // branch below does.
        _eCurrentToolBox = _eSelectedToolBox.Rod;
        OnButtonClickEvent(_eCurrentToolBox);
        ToolBoxButtonActivation();
        _RodButton.setDisabled(true);

    }

    /// <summary>
    /// Branches on the clicked item's name and plays sound effect 0 in every matched branch.
    /// Unmatched names do nothing, and nothing at all happens while _screenManager is null.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (_screenManager != null)
        {
            mCurrentPressedButton = item;
            if (item.name == "BackButton")
            {
                SoundControll._instances.PlaySfx(0);
                // Back leaves the shop by raising the Resume event rather than loading a screen;
                // OnBackButton does the same.
                EventManager.ResumeTrigger();
            }
            else if (item.name == "CoinShopButton")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("CoinStoreScreen");
            }
            else if (item.name == "BaitButton")
            {
                SoundControll._instances.PlaySfx(0);
                _eCurrentToolBox = _eSelectedToolBox.Bait;
                OnButtonClickEvent(_eCurrentToolBox);
                // Tab switches run in a fixed order: textures and names first, then lock and
                // button states for the new tab's keys, then the tab button toggles. Only the rod
                // and reel buttons are toggled, so the bait button stays enabled while its tab is
                // shown.
                ToolBoxButtonActivation();
                _RodButton.setDisabled(false);
                _ReelButton.setDisabled(false);
            }
            else if (item.name == "RodButton")
            {
                SoundControll._instances.PlaySfx(0);
                _eCurrentToolBox = _eSelectedToolBox.Rod;
                OnButtonClickEvent(_eCurrentToolBox);
                ToolBoxButtonActivation();
                _RodButton.setDisabled(true);
                _ReelButton.setDisabled(false);
            }
            else if (item.name == "ReelButton")
            {
                SoundControll._instances.PlaySfx(0);
                _eCurrentToolBox = _eSelectedToolBox.Reel;
                OnButtonClickEvent(_eCurrentToolBox);
                ToolBoxButtonActivation();
                _RodButton.setDisabled(false);
                _ReelButton.setDisabled(true);
            }
            else if (item.name == "Obj1ToolBoxButton")
            {
                SoundControll._instances.PlaySfx(0);
                // The six slot buttons map by name to indexes 0 to 5; OnCoinButtonPressed applies
                // the index to whichever tab is current.
                OnCoinButtonPressed(0);
            }
            else if (item.name == "Obj2ToolBoxButton")
            {
                SoundControll._instances.PlaySfx(0);
                OnCoinButtonPressed(1);
            }
            else if (item.name == "Obj3ToolBoxButton")
            {
                SoundControll._instances.PlaySfx(0);
                OnCoinButtonPressed(2);
            }
            else if (item.name == "Obj4ToolBoxButton")
            {
                SoundControll._instances.PlaySfx(0);
                OnCoinButtonPressed(3);
            }
            else if (item.name == "Obj5ToolBoxButton")
            {
                SoundControll._instances.PlaySfx(0);
                OnCoinButtonPressed(4);
            }
            else if (item.name == "Obj6ToolBoxButton")
            {
                SoundControll._instances.PlaySfx(0);
                OnCoinButtonPressed(5);
            }
            else if (item.name == "AddCoins")
            {
                SoundControll._instances.PlaySfx(0);
                // Grants 5 coins through ScoreManager with no cost or condition, then leaves the
                // slot buttons as they were.
                ScoreManager.Instance.AddCoins(5);
            }

            
        }
    }

    /// <summary>
    /// Repaints the three tab buttons so only the chosen tab shows its selected texture, and
    /// refills slot images and names from that tab's arrays. Each button's live guiTexture and its
    /// stored state textures are both set, so what is shown matches the textures the button
    /// switches between.
    /// </summary>
    private void OnButtonClickEvent(_eSelectedToolBox peCurrentToolBox)
    {
        switch (peCurrentToolBox)
        {
            case _eSelectedToolBox.Bait:
                _BaitButton.guiTexture.texture = _BaitButtonSelectedTexture;
                _BaitButton._texNormalState = _BaitButtonSelectedTexture;
                _RodButton.guiTexture.texture = _RodButtonNormalTexture;
                _ReelButton.guiTexture.texture = _ReelButtonNormalTexture;
                _RodButton._texNormalState = _RodButtonNormalTexture;
                _RodButton._texHoverState = _RodButtonNormalTexture;
                _ReelButton._texNormalState = _ReelButtonNormalTexture;
                _ReelButton._texHoverState = _ReelButtonNormalTexture;
                // Both loops run to the holder counts, so a texture or name array shorter than its
                // holders throws IndexOutOfRangeException partway through, leaving the tab half
                // repainted.
                for (int i = 0; i < _GuiImageToolBox.Length; i++)
                {
                    _GuiImageToolBox[i].texture = _BaitTextures[i];
                }
                for (int i = 0; i < _ObjectName.Length; i++)
                {
                    _ObjectName[i].text = _BaitNameArray[i];
                }
                break;
            // The Rod and Reel cases also set _texSelectedState on those two buttons, which the
            // Bait case leaves alone.
            case _eSelectedToolBox.Rod:
                _RodButton.guiTexture.texture = _RodButtonSelectedTexture;
                _RodButton.GetComponent<GUIItemButton>()._texNormalState = _RodButtonSelectedTexture;
                _RodButton.GetComponent<GUIItemButton>()._texSelectedState = _RodButtonSelectedTexture;
                _RodButton.GetComponent<GUIItemButton>()._texHoverState = _RodButtonSelectedTexture;
                _ReelButton.GetComponent<GUIItemButton>()._texNormalState = _ReelButtonNormalTexture;
                _ReelButton.GetComponent<GUIItemButton>()._texSelectedState = _ReelButtonNormalTexture;
                _ReelButton.GetComponent<GUIItemButton>()._texHoverState = _ReelButtonNormalTexture;
                _BaitButton._texHoverState = _BaitButtonNormalTexture;
                _BaitButton._texNormalState = _BaitButtonNormalTexture;
                _BaitButton.guiTexture.texture = _BaitButtonNormalTexture;
                _ReelButton.guiTexture.texture = _ReelButtonNormalTexture;
                for (int i = 0; i < _GuiImageToolBox.Length; i++)
                {
                    _GuiImageToolBox[i].texture = _RodTextures[i];
                }
                for (int i = 0; i < _ObjectName.Length; i++)
                {
                    _ObjectName[i].text = _RodNameArray[i];
                }
                break;
            case _eSelectedToolBox.Reel:
                _RodButton.guiTexture.texture = _RodButtonNormalTexture;
                _RodButton.GetComponent<GUIItemButton>()._texNormalState = _RodButtonNormalTexture;
                _RodButton.GetComponent<GUIItemButton>()._texSelectedState = _RodButtonNormalTexture;
                _RodButton.GetComponent<GUIItemButton>()._texHoverState = _RodButtonNormalTexture;
                _ReelButton.guiTexture.texture = _ReelButtonSelectedTexture;
                _ReelButton.GetComponent<GUIItemButton>()._texNormalState = _ReelButtonSelectedTexture;
                _ReelButton.GetComponent<GUIItemButton>()._texSelectedState = _ReelButtonSelectedTexture;
                _ReelButton.GetComponent<GUIItemButton>()._texHoverState = _ReelButtonSelectedTexture;
                _BaitButton._texNormalState = _BaitButtonNormalTexture;
                _BaitButton.guiTexture.texture = _BaitButtonNormalTexture;
                for (int i = 0; i < _GuiImageToolBox.Length; i++)
                {
                    _GuiImageToolBox[i].texture = _ReelTextures[i];
                }
                for (int i = 0; i < _ObjectName.Length; i++)
                {
                    _ObjectName[i].text = _ReelNameArray[i];
                }
                break;

        }


    }
    /// <summary>
    /// Paints every slot from its stored state for the current tab. The lock shows the locked
    /// texture only at 0. State 0 gets "10 Coins" with textures 4/5, state 1 gets "Select" with
    /// 0/1, and state 2 gets "Selected" with 2/3. A stored value outside 0 to 2 gets the unlocked
    /// lock but keeps its previous label and button.
    /// </summary>
    private void ToolBoxButtonActivation()
    {
        switch (_eCurrentToolBox)
        {
            case _eSelectedToolBox.Bait:
                for (int i = 0; i < _PurchaseButtonCoinText.Length; i++)
                {
                    // Each state is read again for every check rather than cached, so these lines
                    // always reflect the latest PlayerPrefs value.
                    if (PlayerPrefs.GetInt("BaitObjectState" + i) == 0)
                    {
                        _Locks[i].texture = _LockNormalTexture;
                    }
                    else
                    {
                        _Locks[i].texture = _LockUnlockTexture;
                    }

                    if (PlayerPrefs.GetInt("BaitObjectState" + i) == 0)
                    {
                        _PurchaseButtonCoinText[i].text = "10 Coins";
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[4];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[4];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[5];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[5];
                    }
                    else if (PlayerPrefs.GetInt("BaitObjectState" + i) == 1)
                    {
                        _PurchaseButtonCoinText[i].text = "Select";
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[0];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[0];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[1];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[0];
                    }
                    else if (PlayerPrefs.GetInt("BaitObjectState" + i) == 2)
                    {
                        _PurchaseButtonCoinText[i].text = "Selected";
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[2];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[2];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[3];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[2];
                    }
                }
                break;
            case _eSelectedToolBox.Rod:
                // Same painting as the Bait case, using the RodObjectState keys.
                for (int i = 0; i < _PurchaseButtonCoinText.Length; i++)
                {
                    if (PlayerPrefs.GetInt("RodObjectState" + i) == 0)
                    {
                        _Locks[i].texture = _LockNormalTexture;
                    }
                    else
                    {
                        _Locks[i].texture = _LockUnlockTexture;
                    }

                    if (PlayerPrefs.GetInt("RodObjectState" + i) == 0)
                    {
                        _PurchaseButtonCoinText[i].text = "10 Coins";
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[4];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[4];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[5];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[5];
                    }
                    else if (PlayerPrefs.GetInt("RodObjectState" + i) == 1)
                    {
                        _PurchaseButtonCoinText[i].text = "Select"; //for Selecting
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[0];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[0];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[1];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[0];
                    }
                    else if (PlayerPrefs.GetInt("RodObjectState" + i) == 2)
                    {
                        _PurchaseButtonCoinText[i].text = "Selected"; //for Selected
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[2];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[2];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[3];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[2];
                    }
                }
                break;
            case _eSelectedToolBox.Reel:
                // Same painting as the other tabs, using the ReelObjectState keys, plus one extra
                // call for a selected reel.
                for (int i = 0; i < _PurchaseButtonCoinText.Length; i++)
                {
                    if (PlayerPrefs.GetInt("ReelObjectState" + i) == 0)
                    {
                        _Locks[i].texture = _LockNormalTexture;
                    }
                    else
                    {
                        _Locks[i].texture = _LockUnlockTexture;
                    }

                    if (PlayerPrefs.GetInt("ReelObjectState" + i) == 0)
                    {
                        _PurchaseButtonCoinText[i].text = "10 Coins";
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[4];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[4];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[5];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[5];
                    }
                    else if (PlayerPrefs.GetInt("ReelObjectState" + i) == 1)
                    {
                        _PurchaseButtonCoinText[i].text = "Select"; //for Selecting
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[0];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[0];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[1];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[0];
                    }
                    else if (PlayerPrefs.GetInt("ReelObjectState" + i) == 2)
                    {
                        _PurchaseButtonCoinText[i].text = "Selected"; //for Selected
                        _PurchaseCoinButtons[i].guiTexture.texture = _ButtonTextures[2];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texNormalState = _ButtonTextures[2];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texSelectedState = _ButtonTextures[3];
                        _PurchaseCoinButtons[i].GetComponent<GUIItemButton>()._texHoverState = _ButtonTextures[2];
                        // Only the reel tab acts beyond the UI:
                        // GameManager.instance.ReelTextureAssignMent runs once for each slot found
                        // at state 2, every time the reel tab is repainted.
                        GameManager.instance.ReelTextureAssignMent();
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Sends a slot press to the setter for the visible tab; each setter repaints the slots itself,
    /// so nothing follows here.
    /// </summary>
    private void OnCoinButtonPressed(int pButtonindex)
    {
       
        switch (_eCurrentToolBox)
        {
            case _eSelectedToolBox.Bait:
                SetBaitObjectPlayerPrefsValue(pButtonindex);
                break;
            case _eSelectedToolBox.Rod:
                SetRodObjectPlayerPrefsValue(pButtonindex);
                break;
            case _eSelectedToolBox.Reel:
                SetReelObjectPlayerPrefsValue(pButtonindex);
                break;
        }
    }

    /// <summary>
    /// Moves one bait slot forward. At 0 it buys the slot for 10 coins if the balance covers it,
    /// setting state 1; otherwise nothing changes. At 1 it selects the slot and drops any other
    /// selected slot back to 1, so at most one bait is selected. At 2 it does nothing. Example with
    /// 25 coins, slot 3 locked and slot 0 selected: one press leaves 15 coins and slot 3 at 1. A
    /// second press sets slot 3 to 2 and slot 0 to 1.
    /// </summary>
    private void SetBaitObjectPlayerPrefsValue(int pIndex)
    {
        if (PlayerPrefs.GetInt("BaitObjectState" + pIndex) == 0)
        {
            // The price matches the "10 Coins" label painted in ToolBoxButtonActivation; changing
            // one means changing the other.
            int purchasecoin = 10;
            if (ScoreManager.Instance.GetCoins() >= purchasecoin)
            {
                // Coins are deducted and the slot unlocked together, only after the balance check
                // passes; with fewer than 10 coins both are skipped.
                ScoreManager.Instance.DeductionOfCoins(purchasecoin);
                PlayerPrefs.SetInt("BaitObjectState" + pIndex, 1);
            }
            else
            {
                
            }

        }
        else if (PlayerPrefs.GetInt("BaitObjectState" + pIndex) == 1)
        {
            PlayerPrefs.SetInt("BaitObjectState" + pIndex, 2);
            // Only slots below _PurchaseButtonCoinText.Length are scanned, so the one-selected
            // rule covers just the slots on screen.
            for (int i = 0; i < _PurchaseButtonCoinText.Length; i++)
            {
                if (i != pIndex)
                {
                    if (PlayerPrefs.GetInt("BaitObjectState" + i) == 2)
                    {
                        PlayerPrefs.SetInt("BaitObjectState" + i, 1);
                    }
                }
            }
        }
        else if (PlayerPrefs.GetInt("BaitObjectState" + pIndex) == 2)
        {

        }
        // The repaint runs on every press, including presses that changed nothing.
        ToolBoxButtonActivation();

    }

    /// <summary>
    /// Same steps as SetBaitObjectPlayerPrefsValue on RodObjectState keys. Selecting another rod
    /// here demotes the rod 0 that Start selects on first launch.
    /// </summary>
    private void SetRodObjectPlayerPrefsValue(int pIndex)
    {
        if (PlayerPrefs.GetInt("RodObjectState" + pIndex) == 0)
        {
            // Same 10-coin price as the bait and reel setters.
            int purchasecoin = 10;
            if (ScoreManager.Instance.GetCoins() >= purchasecoin)
            {
                ScoreManager.Instance.DeductionOfCoins(purchasecoin);
                PlayerPrefs.SetInt("RodObjectState" + pIndex, 1);
            }
            else
            {
                
            }

        }
        else if (PlayerPrefs.GetInt("RodObjectState" + pIndex) == 1)
        {
            PlayerPrefs.SetInt("RodObjectState" + pIndex, 2);
            // Demotes every other rod at state 2 after the pressed slot is set, so exactly one rod
            // stays selected.
            for (int i = 0; i < _PurchaseButtonCoinText.Length; i++)
            {
                if (i != pIndex)
                {
                    if (PlayerPrefs.GetInt("RodObjectState" + i) == 2)
                    {
                        PlayerPrefs.SetInt("RodObjectState" + i, 1);
                    }
                }
            }
        }
        else if (PlayerPrefs.GetInt("RodObjectState" + pIndex) == 2)
        {

        }
        ToolBoxButtonActivation();

    }

    /// <summary>
    /// Same steps as the bait version on ReelObjectState keys. The repaint at the end runs the reel
    /// case of ToolBoxButtonActivation, which calls ReelTextureAssignMent once a reel is selected.
    /// </summary>
    private void SetReelObjectPlayerPrefsValue(int pIndex)
    {
        if (PlayerPrefs.GetInt("ReelObjectState" + pIndex) == 0)
        {
            int purchasecoin = 10;
            if (ScoreManager.Instance.GetCoins() >= purchasecoin)
            {
                ScoreManager.Instance.DeductionOfCoins(purchasecoin);
                PlayerPrefs.SetInt("ReelObjectState" + pIndex, 1);
            }
            else
            {
                
            }

        }
        else if (PlayerPrefs.GetInt("ReelObjectState" + pIndex) == 1)
        {
            PlayerPrefs.SetInt("ReelObjectState" + pIndex, 2);
            // Demoting other selected reels keeps ReelTextureAssignMent to one call per repaint
            // after a selection.
            for (int i = 0; i < _PurchaseButtonCoinText.Length; i++)
            {
                if (i != pIndex)
                {
                    if (PlayerPrefs.GetInt("ReelObjectState" + i) == 2)
                    {
                        PlayerPrefs.SetInt("ReelObjectState" + i, 1);
                    }
                }
            }
        }
        else if (PlayerPrefs.GetInt("ReelObjectState" + pIndex) == 2)
        {

        }
        ToolBoxButtonActivation();

    }

    /// <summary>
    /// The hardware back button matches the BackButton item: sound effect 0, then the Resume event.
    /// </summary>
    public override void OnBackButton()
    {
        SoundControll._instances.PlaySfx(0);
        EventManager.ResumeTrigger();
    }
}
