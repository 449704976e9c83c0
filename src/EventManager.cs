/*
 * Static hub for game-wide events: other code subscribes to the static events, and the matching
 * Trigger method (or Dest) calls them only when at least one handler is attached. HomeTrigger also
 * destroys every non-null object in the shared static ActiveObjects list and empties it before
 * notifying. Awake turns off this component's per-frame updates, records the instance in a static
 * field and calls the empty CheckPlatform.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventManager : MonoBehaviour
{
    public Transform _ipodWater;
    public Transform _otherWater;
    #region Delegate


    public delegate void GameEvent();


    public static event GameEvent GameStart;
    public static event GameEvent Home;
    public static event GameEvent GameOver;
    public static event GameEvent Resume;
    public static event GameEvent Pause;
    public static event GameEvent Des;
    private static List<GameObject> _activeObjects = new List<GameObject>();

    public static List<GameObject> ActiveObjects
    {
        get { return _activeObjects; }
        // The setter ignores its value, so the list instance can't be replaced; callers add and
        // remove entries on the list in place.
        set { }
    }

    #endregion
    public static EventManager instances;
    void Awake()
    {
        enabled = false;
        instances = this;
        CheckPlatform();
    }

    #region Functions
    public static void GameStartTrigger()
    {

        if (GameStart != null)
        {
           GameStart();
        }
        else
        {
            
        }
    }

    public static void HomeTrigger()
    {
        
        // With no Home subscriber, nothing is destroyed and the list is kept as it is.
        if (Home != null)
        {
            if (ActiveObjects.Count > 0)
            {
                foreach (GameObject t in ActiveObjects)
                {
                    // Entries whose objects were already destroyed elsewhere compare equal to null
                    // and are skipped.
                    if (t != null)
                    {
                        Destroy (t);
                    }
                    
                }
            }

            // Cleared after the loop rather than during it, because removing from a List while a
            // foreach runs over it throws.
            ActiveObjects.Clear ();

            Home();
        }
        else
        {
           
        }

    }

    public static void GameOverTrigger()
    {
        
        if (GameOver != null)
        {
           GameOver();
        }
        else
        {
            
        }
    }

    public static void ResumeTrigger()
    {
        
        if (Resume != null)
        {
           Resume();
        }
        else
        {
           
        }

    }
    public static void PauseTrigger()
    {
      
        if (Pause != null)
        {
           Pause();
        }
        else
        {
          
        }
    }
    public static void Dest()
    {
        if (Des != null)
        {
            Des();
        }
    }
    public void CheckPlatform()
    {
    }
    #endregion
}
