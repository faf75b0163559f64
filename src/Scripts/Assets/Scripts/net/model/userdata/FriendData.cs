/*
 * Friend list data: requests, detailed friend records and the user ids that have been sent
 * clovers. GetListFriendUserId pulls the user ids out of the detail records.
 */
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;

namespace rot.net
{
    public class FriendData
    {
        public FriendRequest[] requests;
        public FriendDetail[] friendDetails;
        public string[] cloverSentUserIds;

        public FriendData()
        {
        }

        /// <summary>
        /// Copies ids in array order and keeps duplicates and nulls; friendDetails must be set.
        /// Example: details for users a and b give [a, b].
        /// </summary>
        public List<string> GetListFriendUserId()
        {
            List<string> result = new List<string>();
            for (int i = 0; i < friendDetails.Length; i++)
            {
                result.Add(friendDetails[i].userId);
            }

            return result;
        }
    }

    public class FriendDetail
    {
        public string exp;
        public string userId;
        public string displayName;
        public string avatar;
        public string lastLoginTimeInSeconds;
        public TowerData towerData;
        public int currentRank;
        public LeaderBoardRank secondArenaLeaderBoardRank;

        public FriendDetail()
        {
        }
    }
}
