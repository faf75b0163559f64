/*
 * Routes ChangeHeroViewSignal to FriendInventoryPopup.ShowHero while registered; OnDestroy also
 * calls OnRemove so the listener is detached when the object is destroyed.
 */
using rot.main.signals.friend;
using strange.extensions.mediation.impl;

public class FriendInventoryPopupMediator : Mediator
{
    [Inject]
    public FriendInventoryPopup view {get;set;}
    
    [Inject]
    public ChangeHeroViewSignal changeHeroViewSignal { get; set; }
    
    public override void OnRegister()
    {
        changeHeroViewSignal.AddListener(view.ShowHero);
    }
    
    public override void OnRemove()
    {
        changeHeroViewSignal.RemoveListener(view.ShowHero);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
