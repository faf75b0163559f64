/*
 * Displays the result popup after a successful enhancement for a given equipment collection id. It
 * activates itself, plays the success sound, and fills the stat list, equipment view, name and gem
 * socket icons from the stored collection data. Enabling the popup also notifies the tutorial
 * manager with the enhance-success key.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class EnhanceSuccessPopup : BasePopup
{
    public UILabel lb_name;

    public NewEquipmentView equipmentView;

    public GameObject btn_close;

    public GameObject[] gemSocket;

    public UIWidget anchorStat;

    EquipmentStatContainer equipmentStatContainer;

    protected override void Awake()
    {
        base.Awake();

        // The stat container is created once here and refilled on each Show.
        equipmentStatContainer = Utils.InstantiateEquipmentStatContainer(anchorStat);
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    protected override void onEnable()
    {
        base.onEnable();

        Service.Get<TutorialManager>().Dispatch(TutorialKey.EQUIPMENT_ENHANCE_SUCCESS);
    }

    public void Show(int equipmentCollectID)
    {
        NGUITools.SetActive(this.gameObject, true);

        SoundManager.Get().PlaySfx(UISfx.UPGRADE_SUCCESSFULLY);

        EquipmentCollectData newCollect = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentCollectID);
        EquipmentData equipmentData = newCollect.GetEquipmentData();

        EquipmentTools.ShowStats(equipmentData, equipmentStatContainer);

        equipmentView.Show(newCollect.GetEquipmentData());

        lb_name.text = Utils.GetEquipmentName(equipmentData.GetConfigId());//name

        // Icon i is active exactly when HasSocket(i) is true for this item.
        for (int i = 0; i < gemSocket.Length; i++)
        {
            NGUITools.SetActive(gemSocket[i], newCollect.HasSocket(i));
        }
    }
}
