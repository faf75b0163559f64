/*
 * Configures the hero picker list: rows come from the given prefab path, hold four cards each and
 * use the EQUIPMENT_SELECTHERO inventory type.
 */
using System.Collections.Generic;

public class EquipmentSelectHeroInventoryView : AbstractInventoryView {
	
	protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule) { }

	public override string GetRowPath() {
		return "GUIPrefabs/Inventory/EquipmentSelectHeroInventoryRowView";
	}

	protected override int GetNumChildOfRow() {
		return 4;
	}
	
	protected override InventoryType GetInventoryType() {
		return InventoryType.EQUIPMENT_SELECTHERO;
	}
}
