/*
 * Loads the bought-item panel prefab from Resources, adds it as an NGUI child of the injected
 * parent and passes the injected setup parameter to its BoughtItemPanel.
 */
using strange.extensions.command.impl;
using UnityEngine;
public class InstantiateBoughtPanelCmd : Command
{
    [Inject]
    public GameObject parent { get; set; }

    [Inject]
    public SetupBoughtPanelParameter setupBoughtPanelParameter { get; set; }

    public override void Execute()
    {
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/BoughtItemPanel");
        GameObject obj = NGUITools.AddChild(parent, prefab);
        BoughtItemPanel bought = obj.GetComponent<BoughtItemPanel>();
        bought.Setup(setupBoughtPanelParameter);
    }
}
