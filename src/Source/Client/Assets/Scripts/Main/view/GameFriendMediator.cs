using strange.extensions.mediation.impl;
using rot.main.signals.friend;

namespace rot.main.view
{
    // A friend row follows the clover sent to that friend and drops out when the friendship ends.
    public class GameFriendMediator : Mediator
    {
        [Inject]
        public GameFriendView view { get; set; }

        [Inject]
        public SendCloverSuccesSignal sendCloverSuccesSignal { get; set; }

        [Inject]
        public RemoveGameFriendViewSignal removeGameFriendViewSignal { get; set; }

        public override void OnRegister()
        {
            sendCloverSuccesSignal.AddListener(view.SendCloverSuccess);
            removeGameFriendViewSignal.AddListener(view.Remove);
        }

        public override void OnRemove()
        {
            sendCloverSuccesSignal.RemoveListener(view.SendCloverSuccess);
            removeGameFriendViewSignal.RemoveListener(view.Remove);
        }
    }
}
