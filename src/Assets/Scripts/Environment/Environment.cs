// The coins awarded for each of a place's five quests.
[System.Serializable]
public class Environment
{
	/// <summary>
	/// Entry 0 is quest 1, because QuestCoinsManager reads index quest - 1.
	/// </summary>
	public int[] _awardedCoinsValue;
}
