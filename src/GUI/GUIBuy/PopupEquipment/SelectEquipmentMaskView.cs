using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SelectEquipmentMaskView : View
{
    EquipmentSlotView[] slotViews;

    /// <summary>
    /// Includes inactive children, so the slots are found even while this object starts hidden.
    /// </summary>
    void Awake()
    {
        slotViews = GetComponentsInChildren<EquipmentSlotView>(true);
    }

    /// <summary>
    /// The mask shows when an item is selected (id other than -1) or a slot is selected (not
    /// UNKNOW).
    /// </summary>
    public void UpdateData()
    {
        EquipmentSelectData selectData = Service.Get<EquipmentDataManager>().GetSelectedData();
        bool active = selectData.GetEquipmentSelect() != -1 || selectData.GetEquipmentSlot() != EquipmentSlot.UNKNOW;
        // WORKAROUND: this is to enable this object first, so we can get its Awake().
        Delay(active);
    }

    /// <summary>
    /// Slots refresh even when hiding, so their old clones are cleared; positioning runs only when
    /// shown.
    /// </summary>
    private void Delay(bool active)
    {
        NGUITools.SetActive(gameObject, active);
        for (int i = 0; i < slotViews.Length; i++)
        {
            slotViews[i].UpdateData();
        }
        if (active)
        {
            SetPosition();
        }
    }

    /// <summary>
    /// Places each slot over the hero's EquipmentView with the same index, across two cameras, so
    /// the popup needs at least as many views as there are slots. Does nothing if the popup is not
    /// cached or a layer has no camera.
    /// </summary>
    void SetPosition()
    {
        GameObject cache = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentPopup));
        if (cache)
        {
            EquipmentPopup popup = cache.GetComponent<EquipmentPopup>();
            EquipmentView[] arrViews = popup.wg_hero.GetComponentsInChildren<EquipmentView>(true);
            Camera camHero = NGUITools.FindCameraForLayer(arrViews[0].gameObject.layer);
            Camera camSlot = NGUITools.FindCameraForLayer(slotViews[0].gameObject.layer);

            if (!camHero || !camSlot)
                return;

            for (int i = 0; i < slotViews.Length; i++)
            {
                // Convert position of slot in the 3d world space to screen position
                Vector3 v = camHero.WorldToScreenPoint(arrViews[i].transform.position);
                // Convert the screen position of the slot b to world space of camera b
                Vector3 u = camSlot.ScreenToWorldPoint(v);
                // Set position of this slot
                slotViews[i].transform.position = u;
            }
        }
    }

}
