// Chat rooms and lines: which group a room belongs to (a guild's own room, or a normal channel "group.n"), and a line as shown.
public static class ChatUtils
{
	public const string GUILD_ROOM_PREFIX = "guild";

	public static ChatGroupType GetType(string roomName)
	{
		if (!string.IsNullOrEmpty(roomName) && roomName.StartsWith(GUILD_ROOM_PREFIX, System.StringComparison.OrdinalIgnoreCase))
		{
			return ChatGroupType.GUILD;
		}
		return ChatGroupType.NORMAL;
	}

	// A guild's own room, named as the normal channels are ("group.1"): the prefix, a dot, the guild's id.
	public static string GetGuildRoom(int guildId)
	{
		return GUILD_ROOM_PREFIX + "." + guildId;
	}

	public static string PublicMessageToText(PublicMessageObject message)
	{
		if (string.IsNullOrEmpty(message.senderDisplayName))
		{
			return message.message;
		}
		return string.Format("[FEF077]{0}:[-] {1}", message.senderDisplayName, message.message);
	}
}
