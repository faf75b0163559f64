/*
 * Row of the normal inventory: each instantiated item first gets the base set-up, then
 * InventoryTools.MapClassValue maps NormalInventoryItemView onto it.
 */
using UnityEngine;
using rot.dataManager;
using drataTo.Utils;

public class NormalInventoryRowView : BaseInventoryRowView
{

    override protected void OnInstantiateItem(GameObject item)
    {
        base.OnInstantiateItem(item);
        InventoryTools.MapClassValue<NormalInventoryItemView>(item);
    }

}
