/*
 * Fills a quest list screen with five quest descriptions for the current environment and marks
 * each quest's check icon as completed or not from saved PlayerPrefs flags. Start runs Init,
 * caches the GameManager singleton and only then calls SetQuest, which reads the environment
 * through that cache, so the order matters. The BackButton item and the hardware back button both
 * play a click and fire the resume event.
 */
using UnityEngine;

public class QuestScreenGuiItemManager : GUIItemsManager {
    GameManager _mGamemanager;

    /// <summary>
    /// Must hold at least five entries, since every SetQuest case writes indices 0 through 4.
    /// </summary>
    public GUIText[] _QuestText;
    /// <summary>
    /// One check icon per quest; this array's length, not _QuestText's, sets how many PlayerPrefs
    /// flags are read.
    /// </summary>
    public GUITexture[] _QuestCheck;
    public Texture2D _UncompletedTexture;
    public Texture2D _CompletedTexture;
    // Use this for initialization
    void Start() {
        Init();
        // Must be assigned before SetQuest runs on the next line, which switches on this field's
        // current environment.
        _mGamemanager = GameManager.instance;
        SetQuest();
    }

    public override void OnSelectedEvent(GUIItem item) {
        if (_screenManager != null)
        {
            if (item.name == "BackButton")
            {
                SoundControll._instances.PlaySfx(0);
                EventManager.ResumeTrigger();
            }
        }
    }


    /// <summary>
    /// Each environment case writes the same five slots and then reads completion under that
    /// environment's PlayerPrefs prefix; an environment value with no case leaves the texts and
    /// icons as they were.
    /// </summary>
    public void SetQuest() {
        switch (_mGamemanager._eCurrentEnviroment) {
            case GameManager._eEnvriromentType.See:
                _QuestText[0].text = "Catch an Angel Fish";
                _QuestText[1].text = "Collect Shipwheel";
                _QuestText[2].text = "Collect 2  Helmets";
                _QuestText[3].text = "Catch 30 Anemone Fishes";
                _QuestText[4].text = "Catch Powder Sorgeon Fish ";
                // The PlayerPrefs prefix is built from this string, not the enum name, so here it
                // is "Sea" while the member is See; wooden uses "Beach", and eamazon,
                // egreatBarrierReef and eNile also drop their leading letter.
                CheckQuestCompletion("Sea");
                Debug.Log("Sea Enviroment Quest");
                break;
            case GameManager._eEnvriromentType.lake:
                _QuestText[0].text = "Catch a Trout ";
                _QuestText[1].text = "Collect a Painting";
                _QuestText[2].text = "Catch 10 Roach";
                _QuestText[3].text = "Catch 20 Pike Fishes";
                _QuestText[4].text = "Collect a Jug";
                CheckQuestCompletion("lake");
                break;
            case GameManager._eEnvriromentType.Pond:
                _QuestText[0].text = "Collect a Necklace";
                _QuestText[1].text = "Catch a Pike Fish ";
                _QuestText[2].text = "Catch a Treasure Chest";
                _QuestText[3].text = "Catch a Redbreast SunFish";
                _QuestText[4].text = "Catch a Finger Ring";
                CheckQuestCompletion("Pond");
                break;
            case GameManager._eEnvriromentType.river:
                _QuestText[0].text = "Catch a Barbel Fish ";
                _QuestText[1].text = "Collect a Pistol";
                _QuestText[2].text = "Collect 2 Soda Bottles";
                _QuestText[3].text = "Catch a Gudgeon ";
                _QuestText[4].text = "Catch 15 perch Fishes";
                CheckQuestCompletion("river");
                break;
            case GameManager._eEnvriromentType.wooden:
                _QuestText[0].text = "Catch a mahi mahi Fish";
                _QuestText[1].text = "Collect 5 Swords";
                _QuestText[2].text = "Catch a Blue marlin ";
                _QuestText[3].text = "Collect Pistol";
                _QuestText[4].text = "Catch a Yellow Fish Tuna ";
                CheckQuestCompletion("Beach");
                break;
            case GameManager._eEnvriromentType.deepsea:
                _QuestText[0].text = "Collect 2 CannonBalls";
                _QuestText[1].text = "Collect Cannon";
                _QuestText[2].text = "Catch a Mackerel ";
                _QuestText[3].text = "Catch a Grouper ";
                _QuestText[4].text = "Catch 50 Trigger Fishes";
                CheckQuestCompletion("deepsea");
                break;
            case GameManager._eEnvriromentType.eamazon:
                _QuestText[0].text = "Catch a 10 PeacockBass ";
                _QuestText[1].text = "Catch a 20 Arapaima ";
                _QuestText[2].text = "Catch a 20 Cachama ";
                _QuestText[3].text = "Collect  Pistol";
                _QuestText[4].text = "Catch WolfFish";
                CheckQuestCompletion("Amazon");
                break;
            case GameManager._eEnvriromentType.egreatBarrierReef:
                _QuestText[0].text = "Catch 20 Butterfly Fishes";
                _QuestText[1].text = "Catch 10 Damsel Fishes";
                _QuestText[2].text = "Catch 20 Wrasse Fishes ";
                _QuestText[3].text = "Collect  CannonBall";
                _QuestText[4].text = "Collect Cannon";
                CheckQuestCompletion("GreatBarrierReef");
                break;
            case GameManager._eEnvriromentType.eNile:
                _QuestText[0].text = "Catch 25 Mackerel Fishes ";
                _QuestText[1].text = "Collect 5 Jug ";
                _QuestText[2].text = "Collect 10 Mask ";
                _QuestText[3].text = "Catch a 10 Jelly Fishes  ";
                _QuestText[4].text = "Catch PowderSorgeonFish ";
                CheckQuestCompletion("Nile");
                break;
        }
    }

    /// <summary>
    /// Builds each key as environment name + "QuestIndex" + slot, so the third lake quest reads
    /// "lakeQuestIndex2". A stored 0, which is also what GetInt returns for a missing key, shows
    /// the uncompleted texture; any other value shows the completed one.
    /// </summary>
    void CheckQuestCompletion(string pEnviromentName) {
        for (int i = 0; i < _QuestCheck.Length; i++) {
            if (PlayerPrefs.GetInt(pEnviromentName + "QuestIndex" + i) == 0) {
                _QuestCheck[i].texture = _UncompletedTexture;
            }
            else {
                _QuestCheck[i].texture = _CompletedTexture;
            }
        }
    }

    /// <summary>
    /// Same effect as the BackButton item, but without the _screenManager null check.
    /// </summary>
    public override void OnBackButton()
    {
        SoundControll._instances.PlaySfx(0);
        EventManager.ResumeTrigger();
    }
}
