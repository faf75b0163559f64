using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net;

// Friend lists as the friend screens show them: requests without repeats, suggestions without oneself or present friends.
public static class FriendTools
{
	public static List<FriendRequest> ValidateNewFriendRequests(FriendRequest request, FriendRequest[] requests)
	{
		List<FriendRequest> result = new List<FriendRequest>();
		if (requests != null)
		{
			for (int i = 0; i < requests.Length; i++)
			{
				if (requests[i] != null && requests[i].fromUserId != request.fromUserId) result.Add(requests[i]);
			}
		}
		if (!IsFriend(request.fromUserId)) result.Add(request);
		return result;
	}

	public static rot.main.datamanager.FriendData[] ValidateFriendSuggest(rot.main.datamanager.FriendData[] suggestions)
	{
		List<rot.main.datamanager.FriendData> result = new List<rot.main.datamanager.FriendData>();
		if (suggestions == null) return result.ToArray();
		string myId = Service.Get<UserData>().userId;
		for (int i = 0; i < suggestions.Length; i++)
		{
			rot.main.datamanager.FriendData suggestion = suggestions[i];
			if (suggestion == null || suggestion.userId == myId || IsFriend(suggestion.userId)) continue;
			if (result.Exists(f => f.userId == suggestion.userId)) continue;
			result.Add(suggestion);
		}
		return result.ToArray();
	}

	public static rot.main.datamanager.FriendData ConvertDetailToFriendData(FriendDetail detail)
	{
		rot.main.datamanager.FriendData data = new rot.main.datamanager.FriendData();
		data.userId = detail.userId;
		data.displayName = detail.displayName;
		data.avatar = detail.avatar;
		data.lastLoginTimeInSeconds = detail.lastLoginTimeInSeconds;
		return data;
	}

	static bool IsFriend(string userId)
	{
		rot.net.FriendData friends = Service.Get<UserData>().friendData;
		return friends != null && friends.friendDetails != null && friends.GetListFriendUserId().Contains(userId);
	}
}
