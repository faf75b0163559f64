/*
 * Forwards the gift status signal to its reward view's OnClaim. The listener is added on register
 * and removed on remove.
 */
using rot.main.signals.gameEvent;
using strange.extensions.mediation.impl;

public class CheckInRewardMediator : Mediator
{
    [Inject]
    public CheckInRewardView view { get; set; }

    [Inject]
    public UpdateSigninGiftStatusSignal onClaimCheckInGiftSignal { get; set; }

    public override void OnRegister()
    {
        onClaimCheckInGiftSignal.AddListener(OnClaim);
    }   

    public override void OnRemove()
    {
        onClaimCheckInGiftSignal.RemoveListener(OnClaim);
    }
 
    void Destroy()
    {
        OnRemove();
    }

    void OnClaim()
    {
        view.OnClaim();
    }
  
}
