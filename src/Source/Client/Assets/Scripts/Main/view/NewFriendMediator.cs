using strange.extensions.mediation.impl;
using rot.main.signals.friend;

namespace rot.main.view
{
    // The suggestions and search results (OnSuggestFriendCommand, OnSearchUserCommand) fill the new friend tab.
    public class NewFriendMediator : Mediator
    {
        [Inject]
        public NewFriendView view { get; set; }

        [Inject]
        public UpdateNewFriendSuggestSignal updateNewFriendSuggestSignal { get; set; }

        public override void OnRegister()
        {
            updateNewFriendSuggestSignal.AddListener(view.ShowSuggest);
        }

        public override void OnRemove()
        {
            updateNewFriendSuggestSignal.RemoveListener(view.ShowSuggest);
        }
    }
}
