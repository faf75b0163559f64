using rot.main.signals.friend;
using strange.extensions.mediation.impl;

public class FriendInventoryItemMediator : Mediator
{
    [Inject]
    public FriendInventoryItemView view { get; set; }

    [Inject]
    public ChangeHeroViewSignal changeHeroViewSignal { get; set; }

    public override void OnRegister()
    {
        changeHeroViewSignal.AddListener(view.Select);
    }

    public override void OnRemove()
    {
        changeHeroViewSignal.RemoveListener(view.Select);
    }
}
