/*
 * Drives the game one text command at a time. Start resets the game's statics, loads saved prefs,
 * builds the scene and steps one frame. Execute turns a command into touches, key presses and
 * waits, and each of these steps frames through UnityHost. After every step Frame records which
 * screens exist, so Print can report both the screens present now and those that appeared and
 * vanished within the same command. Print and PrintWorld read the live scene, then empty
 * UnityHost's log and error lists. Start must run before Execute, because it builds the scene that
 * everything else reads.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

// Plays Unity's part for the game: builds the scene, runs the frames while a typed command runs, and
// prints what the screen shows.
public class GamePlayer
{
	/// <summary>
	/// Seconds of frames run after a tap or a back press, before the screen is printed.
	/// </summary>
	const float TapSettleTime = 1f;
	/// <summary>
	/// Radius in screen pixels of the circle a reel drag follows. It is also the offset from
	/// ReelScreenPoint to the default drag start.
	/// </summary>
	const float ReelRadius = 90f;
	/// <summary>
	/// Pixels of arc moved per frame. Normal speed gives 17 / 90 ≈ 0.19 radians a frame, about 33
	/// frames a turn; fast gives 30 / 90 ≈ 0.33 radians, about 19 frames a turn.
	/// </summary>
	const float ReelSpeed = 17f;
	const float FastReelSpeed = 30f;

	/// <summary>
	/// Names of the screens seen during the current command, in first-seen order. Execute clears
	/// it, Frame fills it and Print reads it.
	/// </summary>
	private List<string> mSeenScreens = new List<string>();
	/// <summary>
	/// Set only by the quit command; Ended also turns true when the game itself asks to quit.
	/// </summary>
	private bool mbQuit;

	public bool Ended
	{
		get { return mbQuit || UnityHost.QuitRequested; }
	}

	// Builds the scene and runs its first frame. prefsFile: where PlayerPrefs persist (null: memory only).
	public string Start(string prefsFile)
	{
		// Statics are reset before prefs are loaded and the scene is built, so nothing from a
		// previous Start reaches the new scene.
		ResetGameStatics();
		UnityHost.PlayerPrefsFile = prefsFile;
		if (prefsFile != null)
		{
			UnityHost.LoadPlayerPrefs();
		}
		// One frame is stepped before printing, so the first printout shows the scene after its
		// first update.
		GameScene.Build();
		Frame();
		return Print();
	}

	public string Execute(string line)
	{
		// Cleared here rather than in Print, so "came and went" covers exactly the frames this
		// command ran.
		mSeenScreens.Clear();
		string[] words = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line runs no frames and prints nothing.
		if (words.Length == 0)
		{
			return "";
		}
		string error = Run(words);
		// Prefs are saved after every command, failed ones included, so the file follows the game
		// command by command.
		if (UnityHost.PlayerPrefsFile != null)
		{
			PlayerPrefs.Save();
		}
		// Run returns each of its errors before stepping any frame, so a failed command leaves the
		// game as it was and prints only the error.
		if (error != null)
		{
			return error + "\n";
		}
		// "scene" runs no frames; it only selects the longer printout, PrintWorld, which ends with
		// Print.
		return words[0] == "scene" ? PrintWorld() : Print();
	}

	private string Run(string[] words)
	{
		float seconds = 0f;
		// For every command the second word is parsed as invariant-culture seconds, so "2.5" reads
		// the same under any locale. bTimed is false when that word is missing or is not a number,
		// as in "wait soon".
		bool bTimed = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
		switch (words[0])
		{
			case "tap":
				if (words.Length < 2)
				{
					return "tap what?";
				}
				// A tap is a press frame, a release frame, then TapSettleTime of frames.
				Vector3 point;
				if (!PointOf(words[1], out point))
				{
					return "nothing named " + words[1] + " on the screen";
				}
				Touch(point, true);
				Touch(point, false);
				Wait(TapSettleTime);
				return null;
			case "hold":
				if (!bTimed)
				{
					return "usage: hold SECONDS [NAME]";
				}
				// Without a name the hold lands at the screen centre in pixels. A name overrides
				// that point, and an unknown name fails before any touch.
				Vector3 holdPoint = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
				if (words.Length > 2 && !PointOf(words[2], out holdPoint))
				{
					return "nothing named " + words[2] + " on the screen";
				}
				Touch(holdPoint, true);
				Wait(seconds);
				Touch(holdPoint, false);
				return null;
			case "reel":
				if (!bTimed)
				{
					return "usage: reel SECONDS [fast] [NAME]";
				}
				// The target is the last word only when a word follows the seconds and the
				// optional "fast". "reel 2 fast" has no target, while "reel 2 Pike" and "reel 2
				// fast Pike" both target Pike. Without a target the drag starts ReelRadius right
				// of ReelScreenPoint, so the circle is centred on ReelScreenPoint.
				bool bFast = words.Length > 2 && words[2] == "fast";
				Vector3 start = GameScene.ReelScreenPoint + new Vector3(ReelRadius, 0f, 0f);
				string target = words.Length > (bFast ? 3 : 2) ? words[words.Length - 1] : null;
				if (target != null && !PointOf(target, out start))
				{
					return "nothing named " + target + " on the screen";
				}
				Reel(start, seconds, bFast ? FastReelSpeed : ReelSpeed);
				return null;
			case "wait":
				if (!bTimed)
				{
					return "usage: wait SECONDS";
				}
				Wait(seconds);
				return null;
			case "back":
				// One Escape key press, one frame for the game to see it, then the settle time.
				UnityHost.PressKey(KeyCode.Escape);
				Frame();
				Wait(TapSettleTime);
				return null;
			case "scene":
				return null;
			case "quit":
				mbQuit = true;
				return null;
		}
		// Any unknown first word gets this list back as its error.
		return "commands: tap NAME, hold SECONDS [NAME], reel SECONDS [fast] [NAME], wait SECONDS, back, scene, quit";
	}

	private void Touch(Vector3 pPoint, bool pbHeld)
	{
		// Every mouse change is followed by exactly one frame, so a press and its release never
		// fall in the same frame.
		UnityHost.SetMouse(pPoint, pbHeld);
		Frame();
	}

	private void Wait(float pfSeconds)
	{
		// Frames run until the summed FrameTime reaches pfSeconds. Zero or negative seconds run
		// none, and a quit request from the game ends the wait early.
		for (float t = 0f; t < pfSeconds && !UnityHost.QuitRequested; t += UnityHost.FrameTime)
		{
			Frame();
		}
	}

	// Presses at pStart and drags the touch clockwise round a circle whose rightmost point is pStart.
	private void Reel(Vector3 pStart, float pfSeconds, float pfSpeed)
	{
		// The centre lies ReelRadius left of the start, so angle 0 is the start point itself.
		Vector3 center = pStart - new Vector3(ReelRadius, 0f, 0f);
		float fAngle = 0f;
		Touch(pStart, true);
		for (float t = 0f; t < pfSeconds && !UnityHost.QuitRequested; t += UnityHost.FrameTime)
		{
			// Subtracting the step moves the point downward from the rightmost position first,
			// which is clockwise in Unity's screen space where y grows upward. Each frame covers
			// pfSpeed pixels of arc.
			fAngle -= pfSpeed / ReelRadius;
			Touch(center + new Vector3(Mathf.Cos(fAngle), Mathf.Sin(fAngle), 0f) * ReelRadius, true);
		}
		// The release happens at the last angle reached, with no further movement.
		Touch(center + new Vector3(Mathf.Cos(fAngle), Mathf.Sin(fAngle), 0f) * ReelRadius, false);
	}

	private void Frame()
	{
		UnityHost.Step();
		// Recording after every step means a screen that appears and is destroyed between two
		// printouts is still reported.
		foreach (GUIItemsManager screen in UnityEngine.Object.FindObjectsOfType<GUIItemsManager>())
		{
			if (!mSeenScreens.Contains(screen.name))
			{
				mSeenScreens.Add(screen.name);
			}
		}
	}

	// The screen point of a shown GUI element, or of an object a camera sees, by name (the newest first).
	private bool PointOf(string psName, out Vector3 pPoint)
	{
		// The scan runs backwards over a new list built from UnityHost.Objects, so the last
		// matching object in that sequence wins. Inactive objects are skipped.
		List<GameObject> objects = new List<GameObject>(UnityHost.Objects);
		for (int i = objects.Count - 1; i >= 0; i--)
		{
			GameObject go = objects[i];
			if (go.name != psName || !go.activeInHierarchy)
			{
				continue;
			}
			// A GUI image answers with the centre of its screen rectangle and needs no camera.
			GUITexture image = go.GetComponent<GUITexture>();
			if (image != null)
			{
				pPoint = image.GetScreenRect().center;
				return true;
			}
			if (go.collider != null)
			{
				foreach (Camera camera in Camera.allCameras)
				{
					// A world object counts only if some camera projects it in front of itself and
					// inside the screen, and a ray of up to 100 units through that point hits this
					// object's own collider first. An object hidden behind another collider is
					// therefore not found from that camera.
					Vector3 point = camera.WorldToScreenPoint(go.transform.position);
					RaycastHit hit;
					if (OnScreen(point) && Physics.Raycast(camera.ScreenPointToRay(point), out hit, 100f) && hit.collider == go.collider)
					{
						// The depth is dropped, leaving a plain screen position for SetMouse.
						pPoint = new Vector3(point.x, point.y, 0f);
						return true;
					}
				}
			}
		}
		// When no active object matches, or none is visible, the result is false with a zero
		// point.
		pPoint = Vector3.zero;
		return false;
	}

	// What the screen shows: each screen with its buttons, texts and pictures, the GUI outside screens,
	// the counts in view, the fight's bars, the screens that came and went, and what the stand-ins logged.
	public string Print()
	{
		StringBuilder text = new StringBuilder();
		List<string> shown = new List<string>();
		foreach (GUIItemsManager screen in UnityEngine.Object.FindObjectsOfType<GUIItemsManager>())
		{
			shown.Add(screen.name);
			// Settled screens get no suffix; any other state follows the bracketed name as its
			// enum name in lower case.
			string state = screen.meState == eGUI_ITEMS_MANAGER_STATE.Settled ? "" : " (" + screen.meState.ToString().ToLower() + ")";
			text.Append("[" + screen.name + "]" + state + "\n");
			PrintGui(text, screen.gameObject);
		}
		StringBuilder other = new StringBuilder();
		foreach (GameObject go in UnityHost.Objects)
		{
			// Only root objects that carry GUI themselves are printed here, with their children
			// through PrintGui. Screen managers were already printed above.
			if (go.transform.parent == null && go.activeInHierarchy && go.GetComponent<GUIItemsManager>() == null && (go.guiTexture != null || go.guiText != null))
			{
				PrintGui(other, go);
			}
		}
		if (other.Length > 0)
		{
			text.Append("[other]\n" + other);
		}
		List<string> counts = new List<string>();
		// Counts are the TextMeshes any camera sees, the main camera included.
		foreach (TextMesh count in UnityEngine.Object.FindObjectsOfType<TextMesh>())
		{
			if (InView(count.transform.position, true))
			{
				counts.Add(count.name + " " + count.text);
			}
		}
		if (counts.Count > 0)
		{
			text.Append("  counts: " + string.Join(", ", counts.ToArray()) + "\n");
		}
		List<string> touchable = new List<string>();
		// Unlike counts, touchable things leave out what only the main camera sees.
		foreach (Collider thing in UnityEngine.Object.FindObjectsOfType<Collider>())
		{
			if (thing.enabled && InView(thing.transform.position, false))
			{
				touchable.Add(thing.name);
			}
		}
		if (touchable.Count > 0)
		{
			text.Append("  to touch: " + string.Join(", ", touchable.ToArray()) + "\n");
		}
		// The fight line appears only while the line bar is active. Both values are the x scale of
		// their target bars, printed with two decimals.
		StrengthBar bars = GameManager.instance._strengthbar;
		if (bars._lineBar.gameObject.activeInHierarchy)
		{
			text.Append(string.Format(CultureInfo.InvariantCulture, "  fish on the line: line tension {0:F2}, fish strength {1:F2}\n",
				bars._lineTarget.localScale.x, bars._fishTarget.localScale.x));
		}
		// A screen seen during this command but absent now is reported as having come and gone.
		List<string> gone = mSeenScreens.FindAll(name => !shown.Contains(name));
		if (gone.Count > 0)
		{
			text.Append("  came and went: " + string.Join(", ", gone.ToArray()) + "\n");
		}
		// Log and error lists are emptied after printing, so each entry appears in one printout
		// only.
		foreach (string line in UnityHost.Log)
		{
			text.Append("  > " + line + "\n");
		}
		UnityHost.Log.Clear();
		foreach (string error in UnityHost.Errors)
		{
			text.Append("  ! " + error + "\n");
		}
		UnityHost.Errors.Clear();
		return text.ToString();
	}

	private static void PrintGui(StringBuilder text, GameObject root)
	{
		// Every GUIItem is listed as a button, but only a GUIItemButton can be marked disabled.
		List<string> buttons = new List<string>();
		List<string> pictures = new List<string>();
		foreach (GUIItem item in root.GetComponentsInChildren<GUIItem>())
		{
			GUIItemButton button = item as GUIItemButton;
			buttons.Add(item.name + (button != null && button.IsDisabled ? " (disabled)" : ""));
		}
		foreach (GUITexture image in root.GetComponentsInChildren<GUITexture>())
		{
			// A GUITexture that is itself a GUIItem is already listed as a button, and one without
			// a texture shows nothing, so neither goes into pictures.
			if (image.GetComponent<GUIItem>() == null && image.texture != null)
			{
				pictures.Add(image.name + "=" + image.texture.name);
			}
		}
		if (buttons.Count > 0)
		{
			text.Append("  buttons: " + string.Join(", ", buttons.ToArray()) + "\n");
		}
		// Each non-empty text prints on its own line, between the buttons and the pictures.
		foreach (GUIText label in root.GetComponentsInChildren<GUIText>())
		{
			if (!string.IsNullOrEmpty(label.text))
			{
				text.Append("  " + label.name + ": " + label.text + "\n");
			}
		}
		if (pictures.Count > 0)
		{
			text.Append("  pictures: " + string.Join(", ", pictures.ToArray()) + "\n");
		}
	}

	// Whether a camera shows this point (the main camera only counted when pbMainToo).
	private static bool InView(Vector3 pPosition, bool pbMainToo)
	{
		foreach (Camera camera in Camera.allCameras)
		{
			if (!pbMainToo && camera == Camera.main)
			{
				continue;
			}
			if (OnScreen(camera.WorldToScreenPoint(pPosition)))
			{
				return true;
			}
		}
		return false;
	}

	private static bool OnScreen(Vector3 pPoint)
	{
		// A positive z means the point is in front of the camera. The edges count as on screen, so
		// x equal to Screen.width passes.
		return pPoint.z > 0f && pPoint.x >= 0f && pPoint.x <= Screen.width && pPoint.y >= 0f && pPoint.y <= Screen.height;
	}

	// The world: each shown object with a renderer, where it is, how it is turned, its texture.
	public string PrintWorld()
	{
		StringBuilder text = new StringBuilder();
		foreach (GameObject go in UnityHost.Objects)
		{
			Renderer look = go.renderer;
			// Only active objects with an enabled renderer print. A missing material or texture
			// leaves the last field empty.
			if (go.activeInHierarchy && look != null && look.enabled)
			{
				Texture texture = look.sharedMaterial != null ? look.sharedMaterial.mainTexture : null;
				// Angles are rounded and then taken modulo 360, so 359.6 prints as 0.
				text.Append(string.Format(CultureInfo.InvariantCulture, "  {0} at ({1:F2}, {2:F2}, {3:F2}) turned ({4}, {5}, {6}) {7}\n",
					go.name, go.transform.position.x, go.transform.position.y, go.transform.position.z,
					Mathf.RoundToInt(go.transform.eulerAngles.x) % 360, Mathf.RoundToInt(go.transform.eulerAngles.y) % 360,
					Mathf.RoundToInt(go.transform.eulerAngles.z) % 360, texture != null ? texture.name : ""));
			}
		}
		// The world listing comes first, then the normal screen printout, which also empties the
		// logs.
		return text.ToString() + Print();
	}

	// The game keeps its singletons and events in statics; a new scene starts them afresh, as a new run would.
	private static void ResetGameStatics()
	{
		// Every type in GameManager's assembly is scanned.
		foreach (Type type in typeof(GameManager).Assembly.GetTypes())
		{
			// Open generic types are skipped, because their static fields belong to each closed
			// type and cannot be read on the open one.
			if (type.ContainsGenericParameters)
			{
				continue;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				// Constants and readonly fields keep their values.
				if (field.IsLiteral || field.IsInitOnly)
				{
					continue;
				}
				// Statics holding a delegate or a UnityEngine.Object become null, which drops
				// event subscribers and object references. Statics holding an IList are emptied in
				// place, keeping the list object itself. Other statics, such as numbers and flags,
				// keep whatever the last run left in them.
				if (typeof(Delegate).IsAssignableFrom(field.FieldType) || typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				{
					field.SetValue(null, null);
				}
				else if (field.GetValue(null) is IList list)
				{
					list.Clear();
				}
			}
		}
	}
}
