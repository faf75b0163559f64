using strange.extensions.mediation.impl;
using rot.main.signals.friend;

namespace rot.main.view
{
    // A request row drops out once the answer to it is confirmed (OnResponseFriendRequestCommand).
    public class FriendRequestMediator : Mediator
    {
        [Inject]
        public FriendRequestView view { get; set; }

        [Inject]
        public RemoveFriendRequestViewSignal removeFriendRequestViewSignal { get; set; }

        public override void OnRegister()
        {
            removeFriendRequestViewSignal.AddListener(view.Remove);
        }

        public override void OnRemove()
        {
            removeFriendRequestViewSignal.RemoveListener(view.Remove);
        }
    }
}
