using UnityEngine;
using drataTo.Utils.Core;
using rot.net;
using rot.main.datamanager;

namespace rot.main.view
{
    // The friend screen: three tabs, the friends (FriendListView), the requests to the player (FriendRequestView
    // rows) and new friends (NewFriendView).
    public class FriendPopup : BasePopup
    {
        public const string REQUEST_PREFAB = "GUIPrefabs/Friend/FriendRequest";

        public GameObject btn_close;
        public GameObject btn_tabFriend;
        public GameObject btn_tabRequest;
        public GameObject btn_tabNew;
        public GameObject tab_friend;
        public GameObject tab_request;
        public GameObject tab_new;
        public UIGrid grid_request;
        public UILabel lb_requestCount;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn_close).onClick += Close;
            UIEventListener.Get(btn_tabFriend).onClick += (o) => ShowTab(tab_friend);
            UIEventListener.Get(btn_tabRequest).onClick += (o) => ShowTab(tab_request);
            UIEventListener.Get(btn_tabNew).onClick += (o) => ShowTab(tab_new);
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
            ShowTab(tab_friend);
        }

        private void ShowTab(GameObject tab)
        {
            NGUITools.SetActive(tab_friend, tab == tab_friend);
            NGUITools.SetActive(tab_request, tab == tab_request);
            NGUITools.SetActive(tab_new, tab == tab_new);
            ShowRequests();
        }

        private void ShowRequests()
        {
            FriendRequest[] requests = Service.Get<UserData>().friendData.requests;
            lb_requestCount.text = requests.Length.ToString();
            FriendRequestView[] views = grid_request.GetComponentsInChildren<FriendRequestView>(true);
            for (int i = views.Length; i < requests.Length; i++)
                NGUITools.AddChild(grid_request.gameObject, Resources.Load<GameObject>(REQUEST_PREFAB));
            views = grid_request.GetComponentsInChildren<FriendRequestView>(true);
            for (int i = 0; i < views.Length; i++)
            {
                if (i < requests.Length)
                    views[i].Show(requests[i]);
                else
                    views[i].Hide();
            }
            grid_request.repositionNow = true;
        }

        private void Close(GameObject o)
        {
            Hide();
        }
    }
}
