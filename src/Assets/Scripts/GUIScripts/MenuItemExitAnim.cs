using UnityEngine;

// The short slide of a GUI item out of place when its screen exits; its screen waits for it.
public class MenuItemExitAnim : MenuItemEntryAnim
{
}
