/*
 * Shows a confirmation popup that lists the equipment picked as enhance materials and, on confirm,
 * requests the enhancement. Show activates the popup, fills one NewEquipmentView per selected
 * material id from EquipmentDataManager, and sets the note text. The confirm button closes the
 * popup first and then dispatches sendEquipmentEnhanceSignal with the main equipment id and the
 * material ids. EnhanceGoldView sends the same request. Cancel only closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using rot.main.datamanager;

public class EnhanceConfirmPopup : BasePopup
{
    public UILabel lb_note;

    public UITable table;

    public GameObject btn_confirm;

    public GameObject btn_cancel;

    NewEquipmentView[] newEquipmentViews;

    protected override void Awake()
    {
        base.Awake();

        // Collected once, inactive children included, so slots hidden by an earlier Show are still
        // found and can be reused.
        newEquipmentViews = table.GetComponentsInChildren<NewEquipmentView>(true);

        UIEventListener.Get(this.btn_cancel).onClick += Hide;
        UIEventListener.Get(this.btn_confirm).onClick += Confirm;
    }

    public void Show()
    {
        NGUITools.SetActive(this.gameObject, true);

        Material();
        Note();
    }

    private void Material()
    {
        EquipmentDataManager equipmentDataManager = drataTo.Utils.Core.Service.Get<EquipmentDataManager>();

        List<int> con = equipmentDataManager.GetEnhanceMaterials();

        UserCollectData userCollectData = drataTo.Utils.Core.Service.Get<UserCollectData>();

        // View i shows material i and views past the list length are hidden; with 5 views and 2
        // materials, views 0 and 1 show and views 2 to 4 hide.
        for (int i = 0; i < newEquipmentViews.Length; i++)
        {
            if (i < con.Count)
            {
                EquipmentCollectData equipmentCollectData = userCollectData.GetEquipmentCollectData(con[i]);

                NGUITools.SetActive(newEquipmentViews[i].gameObject, true);
                newEquipmentViews[i].Show(equipmentCollectData.GetEquipmentData());
            }
            else
            {
                NGUITools.SetActive(newEquipmentViews[i].gameObject, false);
            }
        }

        // Lays the table out again after slots were shown or hidden.
        table.Reposition();
    }

    private void Note()
    {
        lb_note.text = LocalizationText.ENHANCE_CONFIRM_NOTE;
    }

    /// <summary>
    /// Adapts the button click callback signature to the base Hide().
    /// </summary>
    private void Hide(GameObject o)
    {
        Hide();
    }

    private void Confirm(GameObject o)
    {
        Hide();

        EquipmentDataManager equipmentDataManager = drataTo.Utils.Core.Service.Get<EquipmentDataManager>();

        drataTo.Utils.Core.Service.Get<SignalManager>().sendEquipmentEnhanceSignal.Dispatch(equipmentDataManager.GetEquipmentMain(), equipmentDataManager.GetEnhanceMaterials().ToArray());
    }
}
