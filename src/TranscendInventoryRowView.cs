/*
 * Row of the transcend inventory: each instantiated item gets the base set-up, then
 * InventoryTools.MapClassValue maps TranscendInventoryItemView onto it.
 */
using drataTo.Utils;

public class TranscendInventoryRowView : BaseInventoryRowView
{
    protected override void OnInstantiateItem(UnityEngine.GameObject item)
    {
        base.OnInstantiateItem(item);
        InventoryTools.MapClassValue<TranscendInventoryItemView>(item);
    }
}
