using UnityEngine;

// The gameplay's touch: a touch in a running round that lands on no GUI item goes to the water,
// once a round (mbIsclicked); off while the game is paused.
public class GuiItemButtonManager : MonoBehaviour
{
	public static GuiItemButtonManager instance;
	public bool mbIsclicked;

	void Awake()
	{
		instance = this;
		EventManager.GameStart += NewRound;
		EventManager.Home += NewRound;
	}

	void Update()
	{
		if (!mbIsclicked && GameManager.instance._CurrentameState == GameManager._GameState.Running
			&& Input.GetMouseButtonDown(0) && !GUIItem.IsAnyHit(Input.mousePosition))
		{
			mbIsclicked = true;
		}
	}

	private void NewRound()
	{
		mbIsclicked = false;
	}
}
