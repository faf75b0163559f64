using UnityEngine;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.net;
using rot.main.datamanager;

namespace rot.main.view
{
    // A player tapped in the arena leaderboard: name, level, rank and avatar, and a friend request to them
    // (hidden for oneself, a friend, or a request already sent).
    public class TapAddFriendPopup : BasePopup
    {
        public UILabel lb_name;
        public UILabel lb_level;
        public UILabel lb_rank;
        public UITexture avatar;
        public GameObject btn_add;
        public GameObject btn_close;

        private CurrentLeaderBoardUserData data;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn_add).onClick += AddFriend;
            UIEventListener.Get(btn_close).onClick += Close;
        }

        public void Show(CurrentLeaderBoardUserData user)
        {
            data = user;
            NGUITools.SetActive(gameObject, true);
            lb_name.text = user.displayName;
            lb_level.text = LocalizationText.LV + " " + user.level;
            lb_rank.text = user.rank.ToString();
            Utils.GetAvatar(user.avatar, avatar);
            UserData userData = Service.Get<UserData>();
            bool canAdd = user.userId != userData.userId
                && !userData.friendData.GetListFriendUserId().Contains(user.userId)
                && !Service.Get<FriendDataManager>().cacheRequest.Contains(user.userId);
            NGUITools.SetActive(btn_add, canAdd);
        }

        private void AddFriend(GameObject o)
        {
            Service.Get<SignalManager>().sendFriendRequestSignal.Dispatch(data.userId);
            NGUITools.SetActive(btn_add, false);
        }

        private void Close(GameObject o)
        {
            Hide();
        }
    }
}
