/*
 * Strange IoC mediator that connects a FreeKeyRowView to UpdateFreeKeyGiftStatusSignal. While the
 * mediator is registered, each dispatch of the signal re-runs the row's UpdateStatus. The listener
 * is removed in OnRemove, which OnDestroy also calls when the object is destroyed.
 */
using rot.main.signals.gameEvent;
using strange.extensions.mediation.impl;

public class FreeKeyRowMediator : Mediator {
    [Inject]
    public FreeKeyRowView view {
        get;
        set;
    }

    [Inject]
    public UpdateFreeKeyGiftStatusSignal updateFreeKeyGiftStatusSignal {
        get;
        set;
    }

    public override void OnRegister () {
        updateFreeKeyGiftStatusSignal.AddListener(view.UpdateStatus);
    }

    public override void OnRemove () {
    	updateFreeKeyGiftStatusSignal.RemoveListener(view.UpdateStatus);
    }

    void OnDestroy () {
        OnRemove();
    }
}
