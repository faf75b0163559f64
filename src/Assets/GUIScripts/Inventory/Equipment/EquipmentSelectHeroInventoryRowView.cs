/*
 * Each new row item goes through InventoryTools.MapClassValue for the hero card view type.
 */
using UnityEngine;

public class EquipmentSelectHeroInventoryRowView : BaseInventoryRowView {

	protected override void OnInstantiateItem(GameObject item) {
		base.OnInstantiateItem(item);
		InventoryTools.MapClassValue<EquipmentSelectHeroInventoryItemView>(item);
	}
}
