/*
 * Manages the trophy screen: item clicks are ignored, and back plays sound effect 0 and loads
 * MainMenuScreen. After the exit animation it destroys the listed objects, the two arrow button
 * objects when set, and Temp.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrophyScreenGuiItemManager : GUIItemsManager
{
    public GameObject[] _TrophyObject;
    public List<GameObject> _arrayOfGameObject;
  
    public Transform _leftBUtton;
    public Transform _rightButton;

    private GameObject Temp;
    void Awake()
    {
        
    }
    void Start()
    {
        Init();
       
    }

    public override void OnSelectedEvent(GUIItem item)
    {
        if (_screenManager != null)
        {
           
        }
    }
    /// <summary>
    /// Runs after the exit animation; the destroyed objects stay in _arrayOfGameObject, which keeps
    /// its count.
    /// </summary>
    public override void OnExitAnimationCompleted()
    {
        for (int i = 0; i < _arrayOfGameObject.Count; i++)
        {
            Destroy(_arrayOfGameObject[i]);
        }
         // The arrow buttons are checked before destroying, since either may be unassigned.
         if(_leftBUtton != null)
        Destroy(_leftBUtton.gameObject);
         if(_rightButton != null)
         Destroy(_rightButton.gameObject);
        Destroy(Temp);
    }
    
    public override void OnBackButton()
    {
        SoundControll._instances.PlaySfx(0);
        _screenManager.LoadScreen("MainMenuScreen");
    }
}
