/*
 * Shows one place where a scroll can be obtained, with a go-to button. Show looks up the place by
 * ID and sets the label from the place key: a formatted dungeon stage, a fixed text, or the
 * caller's placeName for the shop keys. It then sets up the button with the ID and hides the
 * button when isAvailable is false.
 */
using drataTo.Utils.Core;

using rot.main.story;

using UnityEngine;

public class CombineScrollGoToView : MonoBehaviour
{
    /// <summary>
    /// NGUI colour-tagged format: {0} is the bracketed difficulty, {1} the map name and {2} the
    /// stage name.
    /// </summary>
    const string TITTLE = "[54cc0b]{0}[-][d69b29] {1} [-]{2}";
    public UILabel label;

    public GoToButton button;

    public void Show(int takenPlaceID, string placeName = null, bool isAvailable = true)
    {
        NGUITools.SetActive(gameObject, true);

        TakenPlaceConfig takenPlaceConfig = Service.Get<ConfigManager>().GetTakenPlaceConfig();
        TakenPlaceInfo takenPlaceInfo = takenPlaceConfig.GetTakenPlaceInfo(takenPlaceID);

        // Keys without a case leave the label text as it was.
        switch (takenPlaceInfo.GetKey())
        {
            case TakenPlaceKey.DUNGEON:
                DungeonText(takenPlaceInfo);
                break;
            case TakenPlaceKey.HERO_ITEM:
                label.text = "HeroAndItem";
                break;
            case TakenPlaceKey.SHOP_DRAW:
                label.text = placeName;
                break;
            case TakenPlaceKey.TOWER_SHOP:
                label.text = "Buy in Shop Tower";
                break;
            case TakenPlaceKey.ARENA_SHOP:
                label.text = placeName;
                break;
            case TakenPlaceKey.SECRET_SHOP:
                label.text = placeName;
                break;
            case TakenPlaceKey.CRUSADE_SHOP:
                label.text = placeName;
                break;
        }

        button.Setup(takenPlaceID, null);
        button.gameObject.SetActive(isAvailable);
    }

    void DungeonText(TakenPlaceInfo info)
    {
        // A dungeon ID of zero leaves the label unchanged.
        if (info.value1 == 0)
            return;

        DungeonConfig dungeonConfig = Service.Get<ConfigManager>().GetDungeonConfig();
        DungeonInfo dungeonInfo = dungeonConfig.GetDungeon(info.value1);
        DifficultInfo difficultInfo = dungeonConfig.GetDifficult(dungeonInfo.difficult);
        MapInfo mapInfo = dungeonConfig.GetMap(dungeonInfo.mapID);

        string difficult = "[" + Utils.GetDifficultNameFromConfigName(difficultInfo.name) + "]";
        string mapName = Utils.GetMapName(mapInfo.id);
        string stageName = Utils.GetStageName(dungeonInfo.id);
        // Example: difficulty Normal, map M1 and stage S2 give "[Normal] M1 S2", with the first
        // two parts coloured.
        label.text = string.Format(TITTLE, difficult, mapName, stageName);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
