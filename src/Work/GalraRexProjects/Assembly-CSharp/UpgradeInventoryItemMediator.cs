/*
 * Wires the upgrade item view to the remove-material signal so each item can clear its own in-use
 * mark. The listener is added in OnRegister and removed in OnRemove.
 */
using UnityEngine;

using strange.extensions.mediation.impl;

public class UpgradeInventoryItemMediator : Mediator
{
    [Inject]
    public RemoveHeroUpgradeMaterialSignal removeHeroUpgradeMaterialSignal { get; set; }

    [Inject]
    public UpgradeInventoryItemView view { get; set; }

    public override void OnRegister()
    {
        removeHeroUpgradeMaterialSignal.AddListener(view.RemoveUpgradeMaterial);
    }

    public override void OnRemove()
    {
        removeHeroUpgradeMaterialSignal.RemoveListener(view.RemoveUpgradeMaterial);
    }
}
