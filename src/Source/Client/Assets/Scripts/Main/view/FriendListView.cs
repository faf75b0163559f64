/*
 * Lists the user's friends in a grid and offers a send-all-clover button. On every enable it
 * refreshes the count label and adds rows from a prefab when there are more friends than rows. It
 * then fills one row per friend, hides the rest and reports the friend-list tutorial key. Rows are
 * reused across enables, and this view only ever adds rows.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.net;
using rot.main.datamanager;
using rot.main.signals.gameEvent;

namespace rot.main.view
{
    public class FriendListView : View
    {
        public UILabel lb_count;

        public GameObject btn_sendAll;

        private UIGrid grid;

        /// <summary>
        /// Rows under the grid, inactive ones included; rebuilt after rows are added.
        /// </summary>
        private GameFriendView[] friendViews;

        private void Awake()
        {
            grid = GetComponentInChildren <UIGrid>();
            friendViews = grid.GetComponentsInChildren <GameFriendView>(true);
            UIEventListener.Get(btn_sendAll).onClick += SendAll;
        }

        private void OnEnable()
        {
            ShowFiend();
            Service.Get <TutorialManager>().Dispatch(TutorialKey.FRIEND_LIST_VIEW);
        }

        public void SendAll(GameObject o)
        {
            Service.Get <FriendDataManager>().SendAllClover();
        }

        private void ShowFiend()
        {
            ShowFriendCount();
            Instantiate();
            FriendDetail[] friends = Service.Get <UserData>().friendData.friendDetails;
            for (int i = 0; i < friendViews.Length; i++)
            {
                if (i < friends.Length)
                {
                    Transform trans = friendViews[i].transform;
                    // Each shown row is placed at y = -i × cellHeight; row 2 with a cellHeight of
                    // 100 sits at y = -200.
                    trans.localPosition = new Vector3(trans.localPosition.x, -i * grid.cellHeight, 0);
                    friendViews[i].Show(friends[i]);
                }
                else
                {
                    friendViews[i].Hide();
                }

                // Every row's send button loses its tutorial anchor and only row 0 gets a new one,
                // so the send-clover tutorial step points at the first row.
                TutAnchorView anchorView = friendViews[i].send_friendPoint.GetComponent <TutAnchorView>();
                if (anchorView)
                {
                    Destroy(anchorView);
                }

               if( i == 0)
               {
                    anchorView = friendViews[i].send_friendPoint.AddComponent<TutAnchorView>();
                    anchorView.type = TutAnchorObject.FRIEND_POPUP_BTN_SEND_CLOVER;
               }
            }

            grid.repositionNow = true;
        }

        private void ShowFriendCount()
        {
            lb_count.text = Service.Get <UserData>().friendData.friendDetails.Length + " / " + Service.Get <ConfigManager>().GetConstantConfig().maxFriend;
        }

        private void Instantiate()
        {
            FriendDetail[] friends = Service.Get <UserData>().friendData.friendDetails;
            // Adds only the shortfall: 3 rows and 5 friends add 2 prefab copies under the grid.
            if (friendViews.Length < friends.Length)
            {
                GameObject friendViewPref = Resources.Load<GameObject>("GUIPrefabs/Friend/GameFriend");
                for (int i = 0; i < friends.Length - friendViews.Length; i++)
                {
                    GameObject friendView = NGUITools.AddChild(grid.gameObject, friendViewPref);
                }
            }
            friendViews = grid.GetComponentsInChildren <GameFriendView>(true);
        }
    }
}
