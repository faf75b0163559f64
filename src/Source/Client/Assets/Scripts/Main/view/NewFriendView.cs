using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.view
{
    // The "new friend" tab: players the server suggests (or finds by name), each with an add button that sends
    // a friend request. Rows come from the NewFriendRow prefab: a name label, an avatar texture and "btn_add".
    public class NewFriendView : View
    {
        public const string ROW_PREFAB = "GUIPrefabs/Friend/NewFriendRow";

        public UIInput input_search;
        public GameObject btn_search;
        public GameObject btn_refresh;
        public UIGrid grid;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn_search).onClick += Search;
            UIEventListener.Get(btn_refresh).onClick += Refresh;
        }

        private void OnEnable()
        {
            Refresh(null);
        }

        public void ShowSuggest(FriendData[] friends)
        {
            friends = FriendTools.ValidateFriendSuggest(friends);
            while (grid.transform.childCount < friends.Length)
                NGUITools.AddChild(grid.gameObject, Resources.Load<GameObject>(ROW_PREFAB));
            for (int i = 0; i < grid.transform.childCount; i++)
            {
                GameObject row = grid.transform.GetChild(i).gameObject;
                if (i < friends.Length)
                    ShowRow(row, friends[i]);
                else
                    NGUITools.SetActive(row, false);
            }
            grid.repositionNow = true;
        }

        private void ShowRow(GameObject row, FriendData friend)
        {
            NGUITools.SetActive(row, true);
            row.GetComponentInChildren<UILabel>(true).text = friend.displayName;
            Utils.GetAvatar(friend.avatar, row.GetComponentInChildren<UITexture>(true));
            Transform add = row.transform.Find("btn_add");
            GameObject btn = add != null ? add.gameObject : row;
            bool requested = Service.Get<FriendDataManager>().cacheRequest.Contains(friend.userId);
            NGUITools.SetActive(btn, !requested);
            UIEventListener.Get(btn).onClick = delegate(GameObject o)
            {
                Service.Get<SignalManager>().sendFriendRequestSignal.Dispatch(friend.userId);
                NGUITools.SetActive(o, false);
            };
        }

        private void Search(GameObject o)
        {
            string name = input_search.value.Trim();
            if (name.Length > 0)
                Service.Get<SignalManager>().sendSearchUserSignal.Dispatch(name);
        }

        private void Refresh(GameObject o)
        {
            Service.Get<SignalManager>().sendSuggestFriendSignal.Dispatch();
        }
    }
}
