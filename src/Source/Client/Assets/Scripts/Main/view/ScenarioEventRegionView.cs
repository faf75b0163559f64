/*
 * Displays one scenario-clear reward region: a background, a clear requirement, reward slots, and
 * buttons that follow the user's progress. Show stores the info and derives everything from it.
 * Collect dispatches a claim request for this region's id, and ToScenario dispatches loading the
 * world map.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using System;

namespace rot.main.view
{
    public class ScenarioEventRegionView : MonoBehaviour
    {
        public UISprite bg;
        public UILabel lbName;
        public GameObject btnCollect;
        public GameObject btnToScenario;
        public GameObject completeObj;
        public GameObject rewardContainer;

        private ScenarioClearInfo data;
        private ItemInfoDisplayView[] rewards;

        private void Awake()
        {
            UIEventListener.Get(btnCollect).onClick += Collect;
            UIEventListener.Get(btnToScenario).onClick += ToScenario;
            rewards = rewardContainer.GetComponentsInChildren<ItemInfoDisplayView>(true);
        }

        public void Show(ScenarioClearInfo data)
        {
            this.data = data;
            // Background sprite names are 1-based: id 0 uses "scenario_1".
            bg.spriteName = "scenario_" + (data.id + 1);
            lbName.text = GetDescString();
            // Completed means claimed and collectable means received. Received but unclaimed shows
            // only Collect, not received shows the go-to-scenario button, and received and claimed
            // shows only the completion mark.
            NGUITools.SetActive(completeObj, IsCompleted());
            NGUITools.SetActive(btnCollect, IsCollectable() && !IsCompleted());
            NGUITools.SetActive(btnToScenario, !IsCollectable());

            ShowRewards();
        }

        private bool IsCompleted()
        {
            return Service.Get <UserData>().eventData.scenarioClearData.CheckClaimed(data.id);
        }

        private bool IsCollectable()
        {
            return Service.Get <UserData>().eventData.scenarioClearData.CheckReceived(data.id);
        }

        private string GetDescString()
        {
            int dungeonIdToClear = Service.Get <ConfigManager>().GetEventScenarioClearConfig().GetRequirementById(data.requirementId).dungeonIdToClear;
            DungeonInfo dungeonInfo = Service.Get <ConfigManager>().GetDungeonConfig().GetDungeon(dungeonIdToClear);
            MapInfo mapInfo = Service.Get <ConfigManager>().GetDungeonConfig().GetMap(dungeonInfo.mapID);
            DifficultInfo difficutInfo = Service.Get <ConfigManager>().GetDungeonConfig().GetDifficult(dungeonInfo.difficult);
            // The requirement chains to a dungeon, then to its map and difficulty. The dungeon
            // name's second space-separated token must parse as an int, so a name like "X 3"
            // yields 3.
            return string.Format(LocalizationText.SCENARIO_CLEAR_EVENT_CLEAR_REQUIRE, Utils.GetMapName(mapInfo.id), mapInfo.id, int.Parse(dungeonInfo.name.Split(' ')[1]), Utils.GetDifficultNameFromConfigName(difficutInfo.name));
        }

        private void ShowRewards()
        {
            ScenarioClearRewardSpecsInfo[] rewardsData = Service.Get <ConfigManager>().GetEventScenarioClearConfig().GetRewardSpecsByGroupId(data.rewardSpecsGroupId);

            for (int i = 0; i < rewards.Length; i++)
            {
                if (i < rewardsData.Length)
                {
                    rot.net.model.ItemInfo itemInfo = new rot.net.model.ItemInfo();
                    // Enum.Parse needs the config type string to match an ItemInfo.Type member
                    // name exactly; slots beyond the reward count are hidden.
                    itemInfo.type = (rot.net.model.ItemInfo.Type)Enum.Parse(typeof(rot.net.model.ItemInfo.Type), rewardsData[i].type);
                    itemInfo.configId = rewardsData[i].configId.ToString();
                    itemInfo.quantity = rewardsData[i].quantity;
                    rewards[i].Show(itemInfo);
                }
                else
                {
                    rewards[i].Hide();
                }
            }
        }

        private void ToScenario(GameObject o)
        {
            Service.Get <SignalManager>().loadSceneWordMapSignal.Dispatch();
        }

        private void Collect(GameObject o)
        {
            Service.Get <SignalManager>().sendScenarioClearEventClaimRewardSignal.Dispatch(data.id);
        }
    }
}
