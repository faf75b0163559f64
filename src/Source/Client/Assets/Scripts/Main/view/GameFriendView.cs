using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.net;
using rot.main.datamanager;

namespace rot.main.view
{
    // One friend in the friend list: name, level and avatar, the clover (friend point) button, the friend's
    // info, and unfriending after a confirm.
    public class GameFriendView : View
    {
        public UILabel lb_name;
        public UILabel lb_level;
        public UITexture avatar;
        public GameObject send_friendPoint;
        public GameObject sent_friendPoint;
        public GameObject btn_info;
        public GameObject btn_remove;

        private FriendDetail detail;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(send_friendPoint).onClick += SendClover;
            UIEventListener.Get(btn_info).onClick += ShowInfo;
            UIEventListener.Get(btn_remove).onClick += Unfriend;
        }

        public void Show(FriendDetail friend)
        {
            detail = friend;
            NGUITools.SetActive(gameObject, true);
            lb_name.text = friend.displayName;
            lb_level.text = LocalizationText.LV + " " + UserTools.GetLevel(int.Parse(friend.exp));
            Utils.GetAvatar(friend.avatar, avatar);
            UpdateClover();
        }

        public void Hide()
        {
            detail = null;
            NGUITools.SetActive(gameObject, false);
        }

        public void SendCloverSuccess(string userID)
        {
            if (detail != null && detail.userId == userID)
                UpdateClover();
        }

        public void Remove(string userID)
        {
            if (detail != null && detail.userId == userID)
            {
                Hide();
                UIGrid grid = NGUITools.FindInParents<UIGrid>(gameObject);
                if (grid != null)
                    grid.repositionNow = true;
            }
        }

        private void UpdateClover()
        {
            bool sent = Service.Get<FriendDataManager>().IsSendClover(detail);
            NGUITools.SetActive(send_friendPoint, !sent);
            NGUITools.SetActive(sent_friendPoint, sent);
        }

        private void SendClover(GameObject o)
        {
            Service.Get<FriendDataManager>().SendClover(detail.userId, false);
        }

        private void ShowInfo(GameObject o)
        {
            EventDelegate back = new EventDelegate(() => Service.Get<SignalManager>().showFriendPopupSignal.Dispatch());
            Service.Get<SignalManager>().showFriendInfoSignal.Dispatch(FriendTools.ConvertDetailToFriendData(detail), back);
        }

        private void Unfriend(GameObject o)
        {
            string userId = detail.userId;
            EventDelegate yes = new EventDelegate(() => Service.Get<SignalManager>().sendUnfriendSignal.Dispatch(userId));
            string content = string.Format(LocalizationText.REMOVE_FRIEND_CONFIRM, detail.displayName);
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, content, null, yes));
        }
    }
}
