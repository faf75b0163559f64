/*
 * Shows an item's enhance level, quality frame, icon and stars through InventoryTools. It also
 * registers a click handler that does nothing here, so a subclass can override OnClick without
 * wiring the event itself.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main.uiview;

public class NewEquipmentView : MonoBehaviour
{
    public UILabel lb_enhance;
    public UISprite sp_quality;
    public UISprite sp_icon;
    public UISprite sp_star;

    protected virtual void Awake()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    public void Show(EquipmentData equipmentData)
    {
        InventoryTools.ShowEquipment(
            equipmentData,
            lb_enhance,
            sp_quality,
            sp_icon,
            sp_star);
    }

    protected virtual void OnClick(GameObject o) { }
}
