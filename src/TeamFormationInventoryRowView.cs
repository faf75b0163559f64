/*
 * Row of the team-formation inventory: TeamFormationInventoryItemView is mapped onto each item
 * before the base OnInstantiateItem runs, the reverse of the normal row.
 */
using UnityEngine;
using rot.dataManager;
using drataTo.Utils;

public class TeamFormationInventoryRowView : BaseInventoryRowView
{

    override protected void OnInstantiateItem(GameObject item)
    {
        InventoryTools.MapClassValue<TeamFormationInventoryItemView>(item);
        base.OnInstantiateItem(item);
    }

}
