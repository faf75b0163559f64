/*
 * Applies the server's answer to the player's accept or decline of a friend request. The decision
 * and the other user's id come from the parameter cached in CacheServerRequestData, not from the
 * reply. On accept, a FriendDetail built from the stored request and the reply is appended to the
 * friend list. In both cases the request is then removed and its view is told to go.
 */
using rot.main.signals.friend;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using rot.net;

namespace rot.command.Network.receive
{
	public class OnResponseFriendRequestCommand : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public CacheServerRequestData CacheServerRequestData { get; set; }
		[Inject]
		public RemoveFriendRequestViewSignal removeFriendRequestViewSignal { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog(CmdId.RESPONSE_FRIEND_REQUEST.ToString(), obj);

			ResponseFriendRequestParameter parameter = CacheServerRequestData.GetResponseFriendRequestParameter();

			if (parameter.accept)
			{
				AddFriend();
			}

			// RemoveRequest must run after AddFriend, because AddFriend reads the display name and
			// avatar from the stored request that RemoveRequest deletes.
			RemoveRequest();
			removeFriendRequestViewSignal.Dispatch(parameter.userID);
		}

		/// <summary>
		/// Finds the stored request so the new friend keeps the sender's display name and avatar,
		/// which are read from the request rather than the reply; does nothing if no request
		/// matches.
		/// </summary>
		private void AddFriend()
		{
			int idx = FindRequestIndex();
			if (idx == -1) return;
			FriendRequest fr = Service.Get<UserData>().friendData.requests[idx];

			string userId = obj.GetUtfString("userId");
			string lastLoginTimeInSeconds = obj.GetUtfString("lastLoginTimeInSeconds");
			int currentRank = obj.GetInt("currentRank");
			TowerData towerData = LitJson2.JsonMapper.ToObject<TowerData>(
				obj.GetSFSObject("towerData").ToJson());

			FriendDetail newFriend = new FriendDetail();
			newFriend.displayName = fr.fromDisplayName;
			newFriend.avatar = fr.fromAvatar;
			newFriend.userId = userId;
			newFriend.exp = obj.GetUtfString("exp");
			newFriend.lastLoginTimeInSeconds = lastLoginTimeInSeconds;
			newFriend.currentRank = currentRank;
			newFriend.towerData = towerData;

			// The friend array is fixed length, so a list copy with the new entry replaces it.
			var friends = new System.Collections.Generic.List<FriendDetail>(Service.Get<UserData>().friendData.friendDetails);
			friends.Add(newFriend);
			Service.Get<UserData>().friendData.friendDetails = friends.ToArray();
		}

		private void RemoveRequest()
		{
			int idx = FindRequestIndex();
			if (idx == -1) return;

			var requests = new System.Collections.Generic.List<FriendRequest>(Service.Get<UserData>().friendData.requests);
			requests.RemoveAt(idx);
			Service.Get<UserData>().friendData.requests = requests.ToArray();
		}

		/// <summary>
		/// Linear search by sender id that returns the first match or -1; e.g. with requests from
		/// A, B, C and cached id B it returns 1.
		/// </summary>
		private int FindRequestIndex()
		{
			ResponseFriendRequestParameter parameter = CacheServerRequestData.GetResponseFriendRequestParameter();
			FriendRequest[] requests = Service.Get<UserData>().friendData.requests;
			for (int i = 0; i < requests.Length; i++)
			{
				if (parameter.userID == requests[i].fromUserId)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
