/*
 * Loads the inventory sell panel prefab, adds it under the injected anchor and initializes its
 * view with the injected sell source and that same anchor.
 */
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.sort;

public class InstantiateInventorySellPanelCmd : Command
{
    [Inject]
    public GameObject anchor { get; set; }

    [Inject]
    public SellSource source {get;set;}

    public override void Execute()
    {
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/InventorySellPanel");
        GameObject obj = NGUITools.AddChild(anchor, prefab);
        InventorySellPanelView view = obj.GetComponent<InventorySellPanelView>();
        view.Instantiate(source, anchor);
    }
}
