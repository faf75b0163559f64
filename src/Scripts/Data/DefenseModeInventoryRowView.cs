/*
 * Inventory row that adds a DefenseModeInventoryItemView to each item it instantiates, after the
 * base setup.
 */
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeInventoryRowView : BaseInventoryRowView {


        protected override void OnInstantiateItem(GameObject item) {
            base.OnInstantiateItem(item);
            InventoryTools.MapClassValue<DefenseModeInventoryItemView>(item);
        }
    }
}
