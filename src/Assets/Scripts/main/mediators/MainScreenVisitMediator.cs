/*
 * Connects the visit screen view to app signals. On registration it subscribes to the reshow,
 * clover-sent and all-requirements-loaded signals, and it dispatches the visit-scene-loaded signal
 * before the requirements listener is added. OnRemove drops the same three listeners, and it also
 * runs from OnDestroy.
 */
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using rot.main.signals.friend;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;

using view = rot.main.view;
using rot.main.signals;

public class MainScreenVisitMediator : Mediator {	
	[Inject] public view.MainScreenVisit view { get; set; }

	[Inject] public ReshowMainVisitSignal reshowMainVisitSignal { get; set; }
	[Inject] public OnSendCloverSignal onSendCloverSignal { get; set; }
    [Inject] public FinishLoadSceneVisitSignal finishLoadSceneVisitSignal { get; set; }
    [Inject] public FinishLoadSceneWithAllRequirementSignal FinishLoadSceneWithAllRequirementSignal { get; set; }

    public override void OnRegister () {
        reshowMainVisitSignal.AddListener(Reshow);
        onSendCloverSignal.AddListener(OnSendClover);
        finishLoadSceneVisitSignal.Dispatch();
        FinishLoadSceneWithAllRequirementSignal.AddListener(Init);
	}

    public override void OnRemove()
    {
        reshowMainVisitSignal.RemoveListener(Reshow);
        onSendCloverSignal.RemoveListener(OnSendClover);
        FinishLoadSceneWithAllRequirementSignal.RemoveListener(Init);
    }

    /// <summary>
    /// Destroying the GameObject goes through OnRemove, so the three signal listeners are detached
    /// along with it.
    /// </summary>
    private void OnDestroy()
    {
        OnRemove();
    }

    public void Reshow()
    {
        // Reactivates this mediator's own GameObject, which carries the visit view.
        NGUITools.SetActive(gameObject, true);
    }

    void OnSendClover(ISFSObject obj)
    {
        // The signal payload is not read. Any clover-sent notification hides the gift button on
        // the visit screen.
        view.HideButtonGift();
    }

    void Init()
    {
        // Runs the visit view's first-show setup (music, models, gift button, theme) once the
        // loading signal says everything is ready.
        view.CheckAndInitAtlas();
    }
}
