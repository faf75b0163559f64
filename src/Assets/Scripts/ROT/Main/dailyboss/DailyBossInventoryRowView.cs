using UnityEngine;

namespace rot.main.dailyboss
{
	public class DailyBossInventoryRowView : BaseInventoryRowView
	{
		protected override void OnInstantiateItem(GameObject item)
		{
			base.OnInstantiateItem(item);
			InventoryTools.MapClassValue<DailyBossInventoryItemView>(item);
		}
	}
}
