/*
 * Shows the tap-to-add-friend popup for the injected leaderboard user, using the arena prefab path
 * below.
 */
using rot.dataManager;
using rot.main.view;

namespace rot.command {
    public class ShowTapAddFriendPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public CurrentLeaderBoardUserData currentLeaderBoardUserData { get; set; }

        public ShowTapAddFriendPopupCmd() {
        }
        public override void Execute()
        {
            TapAddFriendPopup instance = this.GetInstance<TapAddFriendPopup>();
            instance.Show(currentLeaderBoardUserData);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Arena/TapAddFriendPopup";
        }

        protected override string GetInjectName()
        {
            // Unlike the other popup commands here, this one returns an empty inject name.
            return string.Empty;
        }
    }
}
