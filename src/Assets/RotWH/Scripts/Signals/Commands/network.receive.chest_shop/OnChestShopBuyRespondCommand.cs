/*
 * Handles the reply to a chest shop purchase. Each result entry becomes an ItemInfo, and hero and
 * equipment items send achievement and quest metrics as they are built. The bought popup shows the
 * rewards without second-chest bonuses, while every reward, bonuses included, is dispatched to the
 * inventory. The chest shop is then asked to refresh.
 */
using System;
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.config;
using rot.main.shopsignals;
using rot.main.signals;
using rot.net.model;
using rot.utils;
using Sfs2X.Entities.Data;

public class OnChestShopBuyRespondCommand : BaseShowPopupCmd
{
    [Inject]
    public ISFSObject obj { get; set; }

    [Inject]
    public OnRefreshChestShopSignal refreshSignal { get; set; }

    [Inject]
    public AddItemToInventorySignal addItemSignal { get; set; }

    public override void Execute()
    {
        ISFSArray result = obj.GetSFSArray("result");
        ItemInfo[] receipt = ProcessResult(result);
        DrawShopBoughtPopup popup = GetInstance<DrawShopBoughtPopup>();
        // The popup gets a filtered copy, while the unfiltered receipt is what goes to the
        // inventory on the next line.
        popup.Show(FillReward(receipt));
        SaveReward(receipt);
        refreshSignal.Dispatch();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Shop/DrawShopBoughtPopup";
    }

    protected override string GetInjectName()
    {
        return "shopChest";
    }

    protected override bool IsSetChildLayer()
    {
        return false;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.NONE;
    }

    private ItemInfo[] ProcessResult(ISFSArray result)
    {
        ItemInfo[] data = new ItemInfo[result.Count];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = new ItemInfo(result.GetSFSObject(i));

            switch (data[i].type)
            {
                // A hero reward looks up its advance stats by config id and passes their grade to
                // the quest metric for acquiring a hero from the lucky chest.
                case ItemInfo.Type.Hero:
                    HeroAdvanceStats advHeroStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(data[i].GetConfigId());
                    AchievementTools.SendGetHeroMetricAchievementSignal(advHeroStats);
                    AchievementTools.SendMainQuestMetric(MainQuestMetric.AcquireAHeroOfSpecificStarFromLuckyChest, 1, advHeroStats.grade);
                    break;
                case ItemInfo.Type.Equipment:
                    AchievementTools.SendGetItemMetricAchievementSignal(data[i].GetEquipmentData());
                    break;
            }
        }
        return data;
    }

    private ItemInfo[] FillReward(ItemInfo[] result)
    {
        System.Collections.Generic.List<ItemInfo> resultArray = new System.Collections.Generic.List<ItemInfo>(result);
        for (int i = 0; i < resultArray.Count; i++)
        {
            // Each entry's source string is parsed by name into ActionSource, and entries whose
            // source is SECOND_CHEST_BONUSES are removed.
            ActionSource actionSource = (ActionSource)Enum.Parse(typeof(ActionSource), resultArray[i].source);
            if (actionSource == ActionSource.SECOND_CHEST_BONUSES)
            {
                resultArray.RemoveAt(i);
                // Stepping i back after RemoveAt keeps the entry that shifted into index i from
                // being skipped. For example, removing index 1 of [a, b, c] moves c to index 1,
                // which is checked next.
                i--;
            }
        }
        return resultArray.ToArray();
    }

    private void SaveReward(ItemInfo[] result)
    {
        for (int i = 0; i < result.Length; ++i)
            addItemSignal.Dispatch(new AddItemToInventoryParameters(result[i]));
    }
}
