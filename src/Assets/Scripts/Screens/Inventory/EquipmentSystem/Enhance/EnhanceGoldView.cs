/*
 * Shows the gold fee for the next enhancement of the main equipment and sends the enhance request
 * from its button. The fee comes from the equipment data manager, based on the item's current
 * enhance level and grade. If the player's gold is short, a confirm popup is shown whose done
 * event opens the gold tab of the chest shop. Otherwise sendEquipmentEnhanceSignal is dispatched
 * with the main equipment id and the selected material ids.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using drataTo.Networking.Commands;
using rot.main.signals;
using strange.extensions.mediation.impl;

public class EnhanceGoldView : View
{
    public UILabel lb_gold;
    public GameObject btn_ok;

    void Awake()
    {
        UIEventListener.Get(btn_ok).onClick += SendEnhance;
    }

    public void UpdateData()
    {
        lb_gold.text = Utils.NumberFormat(GetFee());
    }

    void SendEnhance(UnityEngine.GameObject o)
    {
        EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();
        UserData userData = Service.Get<UserData>();

        int fee = GetFee();

        // With 100 gold and a fee of 150 the remainder is -50, so the popup is shown and nothing
        // is sent; gold equal to the fee is enough.
        int remainGold = userData.gold - fee;
        if (remainGold < 0)
        {
            EventDelegate doneEvent = new EventDelegate(() => 
            {
                // The shop is opened with an empty callback, so nothing runs after it.
                Service.Get<SignalManager>().quickShowChestSignal.Dispatch(DrawShopTab.Gold, new EventDelegate(()=>
                {
                }));
            });

            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, LocalizationText.NOT_ENOUGH_GOLD, null, doneEvent, LocalizationText.NO, LocalizationText.YES));
        }
        else
        {
            Service.Get<SignalManager>().sendEquipmentEnhanceSignal.Dispatch(equipmentDataManager.GetEquipmentMain(), equipmentDataManager.GetEnhanceMaterials().ToArray());
        }
    }

    int GetFee()
    {
        // An inactive view reports a fee of 0 without reading any data.
        if (NGUITools.GetActive(this.gameObject))
        {
            EquipmentDataManager heroDataManager = Service.Get<EquipmentDataManager>();
            UserCollectData userCollectData = Service.Get<UserCollectData>();
            EquipmentCollectData equipmentCollect = userCollectData.GetEquipmentCollectData(heroDataManager.GetEquipmentMain());

            int fee = heroDataManager.GetEnhanceGoldPerOne(equipmentCollect.enhanceLv, equipmentCollect.GetEquipmentData().GetGrade());
            
            return fee;
        }

        return 0;
    }
}
