// The player is in a guild now (created, joined, or a joining request accepted): it becomes the player's guild, and the
// guild's chat room is joined in place of the last guild's.
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.main.guild
{
	public class UpdateUserGuildJoinedCmd : Command
	{
		[Inject]
		public Guild guild { get; set; }

		public override void Execute()
		{
			UserGuildData data = Service.Get<UserData>().userGuildData;
			data.joinedGuild = guild;
			data.guildId = guild.id;
			string room = ChatUtils.GetGuildRoom(guild.id);
			string oldRoom = Service.Get<ChatDataManager>().currentRoom[ChatGroupType.GUILD];
			if (room != oldRoom)
			{
				Service.Get<SignalManager>().sendJoinRoomSignal.Dispatch(new string[] { room, oldRoom });
			}
		}
	}
}
