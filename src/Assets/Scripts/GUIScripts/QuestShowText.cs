/*
 * Shows a single quest line on a GUIText at Start, picked by the GameManager singleton's current
 * environment and its _questno value. The texts match those QuestScreenGuiItemManager lists for
 * the same environment, with _questno 1 to 5 matching list slots 0 to 4, so a wording change made
 * in one file has to be repeated in the other to keep the two screens in agreement.
 */
using UnityEngine;

public class QuestShowText : MonoBehaviour {
    /// <summary>
    /// Must be assigned in the scene; every matched case writes its text property.
    /// </summary>
    public GUIText _questText;

    // Use this for initialization
    void Start() {
        // Runs once; a later change of environment or quest number only shows if SetQuest is
        // called again.
        SetQuest();
    }

    /// <summary>
    /// Two-level lookup, environment first and then quest number. For example, environment river
    /// with _questno 3 yields "Collect 2 Soda Bottles". A _questno outside 1 to 5, including 0,
    /// matches no inner case and leaves the text as it was; an environment with no outer case does
    /// the same.
    /// </summary>
    public void SetQuest() {
        switch (GameManager.instance._eCurrentEnviroment) {
            case GameManager._eEnvriromentType.See:
                // Quest numbers here start at 1 while the quest screen's arrays start at 0, so
                // case 1 shows the same text as that screen's slot 0 and case 5 the same as slot
                // 4.
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch an Angel Fish";
                        break;
                    case 2:
                        _questText.text = "Collect Shipwheel";
                        break;
                    case 3:
                        _questText.text = "Collect 2  Helmets";
                        break;
                    case 4:
                        _questText.text = "Catch 30 Anemone Fishes";
                        break;
                    case 5:
                        _questText.text = "Catch Powder Sorgeon Fish ";
                        break;

                }
                // C# does not allow falling through to the next environment case, so each outer
                // case ends with its own break after the inner switch.
                break;
            case GameManager._eEnvriromentType.lake:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch a Trout ";
                        break;
                    case 2:
                        _questText.text = "Collect a Painting";
                        break;
                    case 3:
                        _questText.text = "Catch 10 Roach";
                        break;
                    case 4:
                        _questText.text = "Catch 20 Pike Fishes";
                        break;
                    case 5:
                        _questText.text = "Collect a Jug";
                        break;

                }
                break;
            case GameManager._eEnvriromentType.Pond:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Collect a Necklace";
                        break;
                    case 2:
                        _questText.text = "Catch a Pike Fish ";
                        break;
                    case 3:
                        _questText.text = "Catch a Treasure Chest";
                        break;
                    case 4:
                        _questText.text = "Catch a Redbreast SunFish";
                        break;
                    case 5:
                        _questText.text = "Catch a Finger Ring";
                        break;

                }
                break;
            case GameManager._eEnvriromentType.river:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch a Barbel Fish ";
                        break;
                    case 2:
                        _questText.text = "Collect a Pistol";
                        break;
                    case 3:
                        _questText.text = "Collect 2 Soda Bottles";
                        break;
                    case 4:
                        _questText.text = "Catch a Gudgeon ";
                        break;
                    case 5:
                        _questText.text = "Catch 15 perch Fishes";
                        break;

                }
                break;
            // wooden environment; the quest screen reads progress for these same five texts under
            // the "Beach" prefix rather than the enum name.
            case GameManager._eEnvriromentType.wooden:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch a mahi mahi Fish";
                        break;
                    case 2:
                        _questText.text = "Collect 5 Swords";
                        break;
                    case 3:
                        _questText.text = "Catch a Blue marlin ";
                        break;
                    case 4:
                        _questText.text = "Collect Pistol";
                        break;
                    case 5:
                        _questText.text = "Catch a Yellow Fish Tuna ";
                        break;

                }
                break;
            case GameManager._eEnvriromentType.deepsea:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Collect 2 CannonBalls";
                        break;
                    case 2:
                        _questText.text = "Collect Cannon";
                        break;
                    case 3:
                        _questText.text = "Catch a Mackerel ";
                        break;
                    case 4:
                        _questText.text = "Catch a Grouper ";
                        break;
                    case 5:
                        _questText.text = "Catch 50 Trigger Fishes";
                        break;

                }

                break;
            // Amazon quests; on the quest screen their completion flags are read under the
            // "Amazon" prefix.
            case GameManager._eEnvriromentType.eamazon:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch a 10 PeacockBass ";
                        break;
                    case 2:
                        _questText.text = "Catch a 20 Arapaima ";
                        break;
                    case 3:
                        _questText.text = "Catch a 20 Cachama ";
                        break;
                    case 4:
                        _questText.text = "Collect  Pistol";
                        break;
                    case 5:
                        _questText.text = "Catch WolfFish";
                        break;

                }
                break;
            // Great Barrier Reef quests; the matching quest screen prefix is "GreatBarrierReef",
            // without the leading e of the enum member.
            case GameManager._eEnvriromentType.egreatBarrierReef:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch 20 Butterfly Fishes";
                        break;
                    case 2:
                        _questText.text = "Catch 10 Damsel Fishes";
                        break;
                    case 3:
                        _questText.text = "Catch 20 Wrasse Fishes ";
                        break;
                    case 4:
                        _questText.text = "Collect  CannonBall";
                        break;
                    case 5:
                        _questText.text = "Collect Cannon";
                        break;

                }
                break;
            // Last environment handled. There is no default case, so an environment member without
            // a branch here shows no quest text, and the same holds in
            // QuestScreenGuiItemManager.SetQuest.
            case GameManager._eEnvriromentType.eNile:
                switch (GameManager.instance._questno) {
                    case 1:
                        _questText.text = "Catch 25 Mackerel Fishes ";
                        break;
                    case 2:
                        _questText.text = "Collect 5 Jug ";
                        break;
                    case 3:
                        _questText.text = "Collect 10 Mask ";
                        break;
                    case 4:
                        _questText.text = "Catch a 10 Jelly Fishes  ";
                        break;
                    case 5:
                        _questText.text = "Catch PowderSorgeonFish ";
                        break;

                }
                break;
        }
    }

}
