/*
 * Shows the locked badge on an inventory entry when LockFunctionManager reports its collectID and
 * collectType as locked. Showing and hiding are delegated to the InventoryItemLockedView passed
 * in. UpgradeInventoryItemView supplies this overlay for each of its items.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.inventoryOverlay;
using rot.main.lockFunction;

namespace rot.main.inventoryOverlay
{
    public class LockItemOverlay : IOverlay
    {
        private InventoryItemLockedView view;
        private ICollectData data;

        public LockItemOverlay(InventoryItemLockedView view, ICollectData data)
        {
            this.view = view;
            this.data = data;
        }

        public void OnEnable()
        {
            view.Show();
        }

        public void OnDisable()
        {
            view.Hide();
        }

        public bool IsEnable()
        {
            return Service.Get<LockFunctionManager>().IsLocked(data.collectID, data.collectType);
        }

        public int Priority()
        {
            return 1;
        }

        public bool IsTrigger()
        {
            return true;
        }
    }
}
