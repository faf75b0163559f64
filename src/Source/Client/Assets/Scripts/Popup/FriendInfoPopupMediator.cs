/*
 * Routes SendCloverSuccesSignal to FriendInfoPopup.SendCloverSuccess while registered; OnDestroy
 * also calls OnRemove so the listener is detached when the object is destroyed.
 */
using rot.main.signals.friend;
using strange.extensions.mediation.impl;

public class FriendInfoPopupMediator : Mediator
{
    [Inject]
    public FriendInfoPopup view {get;set;}
    
    [Inject]
    public SendCloverSuccesSignal sendCloverSuccesSignal { get; set; }
    
    public override void OnRegister()
    {
        sendCloverSuccesSignal.AddListener(view.SendCloverSuccess);
    }
    
    public override void OnRemove()
    {
        sendCloverSuccesSignal.RemoveListener(view.SendCloverSuccess);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
