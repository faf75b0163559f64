/*
 * Manages friend-related actions against the user's friend data, mainly clover sending. It also
 * builds friend lists for the tower and arena views. A single SendClover call goes through a
 * limit-check signal before the send signal is dispatched. SendAllClover builds a queue of friends
 * who haven't received a clover and starts with its first entry. OnSendCloverSucces records each
 * success and then sends to the next queued friend while chaining is on. currentSendUserClover
 * ties each success back to the last user sent to.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using drataTo.Utils.Core;
using drataTo.Utils.Scheduling;
using rot.net;
using rot.dataManager;

namespace rot.main.datamanager
{
    public class FriendDataManager
    {
        /// <summary>
        /// Duplicate-free list of user ids; ResetCacheRequest replaces it with an empty list.
        /// </summary>
        public List<string> cacheRequest = new List<string>();
        public bool isSendAllClover = false;
        /// <summary>
        /// User id of the latest send that passed the limit check; OnSendCloverSucces records this
        /// id as sent.
        /// </summary>
        private string currentSendUserClover = string.Empty;
        private List<string> listUserCanSendClover = new List<string>();

	    public FriendDataManager()
	    {
            Service.Set<FriendDataManager>(this);
	    }

        public void AddToCacheRequest( string userID )
        {
            if(!cacheRequest.Contains(userID))
            {
                cacheRequest.Add(userID);
            }
        }

        public bool IsSendClover(FriendDetail friendDetail)
        {
            return IsSendClover(friendDetail.userId);
        }

        /// <summary>
        /// True when the user is not a friend or has already been sent a clover, meaning no clover
        /// can be sent to them now.
        /// </summary>
        public bool IsSendClover(string userID)
        {
            rot.net.FriendData list = Service.Get<UserData>().friendData;
            List<string> currentUserSentClover = new List<string>(Service.Get<UserData>().friendData.cloverSentUserIds);
            if (!list.GetListFriendUserId().Contains(userID) || currentUserSentClover.Contains(userID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Queues every friend not in the sent list, in friendDetails order, and starts the chain
        /// with showError true. Later sends are started from OnSendCloverSucces.
        /// </summary>
        public void SendAllClover()
        {
            this.listUserCanSendClover = new List<string>();
            FriendDetail[] allFriends = Service.Get<UserData>().friendData.friendDetails;
            List<string> currentUserSentClover = new List<string>(Service.Get<UserData>().friendData.cloverSentUserIds);

            for (int i = 0; i < allFriends.Length; i++)
            {
                if (!currentUserSentClover.Contains(allFriends[i].userId))
                {
                    this.listUserCanSendClover.Add(allFriends[i].userId);
                }
            }

            if (this.listUserCanSendClover.Count > 0)
            {
                SendClover(this.listUserCanSendClover[0], true);
            }
        }

        /// <summary>
        /// Only sends after the limit check runs completeActionEventDelegate. Taking noAction
        /// instead stops any send-all chain.
        /// </summary>
        public void SendClover(string userID, bool showError = false)
        {
            EventDelegate noAction = new EventDelegate(delegate
            {
                this.isSendAllClover = false;
            });

            EventDelegate completeActionEventDelegate = new EventDelegate(delegate
            {
                // The showError argument doubles as the chain flag, so only sends started in
                // send-all mode continue the chain.
                this.isSendAllClover = showError;
                currentSendUserClover = userID;
                Service.Get<SignalManager>().sendCloverSignal.Dispatch(userID);
            }
            );

            int sendClover = Service.Get<ConfigManager>().GetConstantConfig().sendClover;
            Service.Get<SignalManager>().checkCloverReachLimitSignal.Dispatch(new CheckCLoverReachLimitParameter(sendClover, completeActionEventDelegate, noAction));
        }

        public void OnSendCloverSucces()
        {
            // Copies the sent-id array, appends the current user, and writes a new array back.
            List<string> currentUserSentClover = new List<string>(Service.Get<UserData>().friendData.cloverSentUserIds);
            currentUserSentClover.Add(currentSendUserClover);
            Service.Get<UserData>().friendData.cloverSentUserIds = currentUserSentClover.ToArray();
            Service.Get<SignalManager>().sendCloverSuccesSignal.Dispatch(currentSendUserClover);
            if (this.isSendAllClover)
            {
                // Moves to the next queued friend. For example, with queue [a, b, c], success for
                // b sends to c, and success for c stops because it is last.
                int index = this.listUserCanSendClover.IndexOf(currentSendUserClover);
                if (index != -1 && index < this.listUserCanSendClover.Count - 1)
                {
                    SendClover(this.listUserCanSendClover[index + 1], true);
                }

            }
        }

        public List<FriendData> GetFriendInTower(int towerID, int floor)
        {
            List<FriendData> list = new List<FriendData>();

            foreach (FriendDetail friendDetail in Service.Get<UserData>().friendData.friendDetails)
            {
                // Selects friends whose highest unlocked floor minus one equals floor, keeping at
                // most the first three in friendDetails order.
                int highestFloor = TowerOfDevilTools.GetHighestFloorUnlock(towerID, friendDetail.towerData.ToLong()) - 1;
                if (highestFloor == floor && list.Count < 3)
                {
                    FriendData  friendData = FriendTools.ConvertDetailToFriendData(friendDetail);
                    list.Add(friendData);
                }
            }
            return list;
        }

        /// <summary>
        /// Includes only friends with an arena rank, with level derived from their exp string, and
        /// sorts them by ascending rank.
        /// </summary>
        public List<WrapContentData> GetListFriendInArena()
        {
            List<WrapContentData> listFriendInArena = new List<WrapContentData>();
            FriendDetail[] listFriendDetail = Service.Get<UserData>().friendData.friendDetails;
            for (int i = 0; i < listFriendDetail.Length; i++)
            {
                if (listFriendDetail[i].secondArenaLeaderBoardRank != null)
                {
                    CurrentLeaderBoardUserData friend = new CurrentLeaderBoardUserData();
                    friend.rank = listFriendDetail[i].secondArenaLeaderBoardRank.rank;
                    friend.arenaPoint = listFriendDetail[i].secondArenaLeaderBoardRank.arenaPoint.point;
                    friend.displayName = listFriendDetail[i].displayName;
                    friend.avatar = listFriendDetail[i].avatar;
                    friend.level = UserTools.GetLevel(int.Parse(listFriendDetail[i].exp));
                    listFriendInArena.Add(friend);
                }
            }

            listFriendInArena.Sort(SortByRank);
            return listFriendInArena;
        }

        /// <summary>
        /// Both items must be CurrentLeaderBoardUserData; the as-casts give null for any other
        /// WrapContentData type.
        /// </summary>
        public static int SortByRank(WrapContentData a, WrapContentData b)
        {
            return (a as CurrentLeaderBoardUserData).rank.CompareTo((b as CurrentLeaderBoardUserData).rank);
        }

        public void ResetCacheRequest()
        {
            cacheRequest = new List<string>();
        }
    }
}
