/*
 * Row for the upgrade inventory that maps each instantiated item onto UpgradeInventoryItemView
 * after the base setup.
 */
using UnityEngine;

using drataTo.Utils;

public class UpgradeInventoryRowView : BaseInventoryRowView
{
    protected override void OnInstantiateItem(GameObject item)
    {
        base.OnInstantiateItem(item);

        InventoryTools.MapClassValue<UpgradeInventoryItemView>(item);
    }
}
