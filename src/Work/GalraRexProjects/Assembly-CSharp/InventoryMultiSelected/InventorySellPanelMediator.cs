/*
 * Strange mediator bound to the sell panel view. Its register and remove hooks do nothing, and
 * OnDestroy only forwards to OnRemove.
 */
using UnityEngine;


using strange.extensions.mediation.impl;

public class InventorySellPanelMediator : Mediator
{
    [Inject]
    public InventorySellPanelView view { get; set; }

    public override void OnRegister()
    {

    }

    public override void OnRemove()
    {

    }

    private void OnDestroy()
    {
        OnRemove();
    }
}
