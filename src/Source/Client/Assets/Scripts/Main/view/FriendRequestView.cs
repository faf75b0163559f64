using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.net;
using rot.main.datamanager;

namespace rot.main.view
{
    // One friend request to the player: who sent it, accept or refuse; the row goes when the server has the answer.
    public class FriendRequestView : View
    {
        public UILabel lb_name;
        public UITexture avatar;
        public GameObject btn_accept;
        public GameObject btn_refuse;

        private FriendRequest request;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn_accept).onClick += Accept;
            UIEventListener.Get(btn_refuse).onClick += Refuse;
        }

        public void Show(FriendRequest friendRequest)
        {
            request = friendRequest;
            NGUITools.SetActive(gameObject, true);
            lb_name.text = friendRequest.fromDisplayName;
            Utils.GetAvatar(friendRequest.fromAvatar, avatar);
        }

        public void Hide()
        {
            request = null;
            NGUITools.SetActive(gameObject, false);
        }

        public void Remove(string userID)
        {
            if (request != null && request.fromUserId == userID)
            {
                Hide();
                UIGrid grid = NGUITools.FindInParents<UIGrid>(gameObject);
                if (grid != null)
                    grid.repositionNow = true;
            }
        }

        private void Accept(GameObject o)
        {
            Service.Get<SignalManager>().sendResponseFriendRequestSignal.Dispatch(true, request.fromUserId);
        }

        private void Refuse(GameObject o)
        {
            Service.Get<SignalManager>().sendResponseFriendRequestSignal.Dispatch(false, request.fromUserId);
        }
    }
}
