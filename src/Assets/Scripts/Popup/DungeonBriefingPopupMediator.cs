using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.datamanager;
using drataTo.Utils.Core;

/// <summary>
/// Strange mediator injected with the DungeonBriefingPopup; registering and removal do nothing, and
/// OnDestroy only forwards to OnRemove.
/// </summary>
public class DungeonBriefingPopupMediator : Mediator
{
    [Inject]
    public DungeonBriefingPopup view { get; set; }

    public override void OnRegister()
    {

    }

    public override void OnRemove()
    {
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
