/*
 * Loads the sorting panel prefab from Resources, adds it under the injected anchor, and
 * initializes the panel's view with the injected inventory view and the same anchor.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.main.sort
{
    public class InstantiateInventorySortingPanelCmd : Command
    {
        [Inject]
        public GameObject anchor { get; set; }

        [Inject]
        public AbstractInventoryView inventoryView { get; set; }

        public override void Execute()
        {
            GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/SortingPanel");
            GameObject obj = NGUITools.AddChild(anchor, prefab);
            InventorySortingPanelView view = obj.GetComponent<InventorySortingPanelView>();
            view.Init(inventoryView, anchor);
        }
    }
}
