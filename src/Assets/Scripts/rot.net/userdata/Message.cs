using System.Collections.Generic;
using rot.net.model;

namespace rot.net
{
	// A mail message from the server, with the gifts it carries.
	public class Message
	{
		public enum Gift
		{
			Gold,
			Gem,
			Hero,
			Item,
			RandomCoupon
		}

		public enum State
		{
			Unread,
			Read
		}

		public int id;
		public string title = string.Empty;
		public string content = string.Empty;
		public string sender = string.Empty;
		public string receiveTimeInSeconds = "0";
		public ItemInfo[] gifts = new ItemInfo[0];

		public Message()
		{
		}

		public long receiveTime()
		{
			long value;
			return long.TryParse(receiveTimeInSeconds, out value) ? value : 0L;
		}
	}

	// The player's mailbox.
	public class UserMessages
	{
		public Message[] messages = new Message[0];

		public UserMessages()
		{
		}

		public void AddMessage(Message message)
		{
			List<Message> list = new List<Message>(messages);
			list.Add(message);
			messages = list.ToArray();
		}

		public void RemoveMessage(int id)
		{
			List<Message> list = new List<Message>(messages);
			list.RemoveAll(m => m.id == id);
			messages = list.ToArray();
		}
	}
}
