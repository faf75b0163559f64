namespace rot.command
{
	// The answer to a friend request kept until the server confirms it: accepted or not, and whose request it was.
	public class ResponseFriendRequestParameter
	{
		public bool accept;
		public string userID;

		public ResponseFriendRequestParameter(bool accept, string userID)
		{
			this.accept = accept;
			this.userID = userID;
		}
	}
}
