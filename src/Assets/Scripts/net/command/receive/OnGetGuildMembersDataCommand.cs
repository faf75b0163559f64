/*
 * Replaces the joined guild's member list in UserData with members built from the reply's
 * membersData array. It then runs the onSuccess callback stored on the cached
 * SendGetGuildMembersData request, if there is one. The array is rebuilt whole, so an empty reply
 * leaves the guild with zero members.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnGetGuildMembersDataCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] get guild members data", obj);
            ISFSArray guildMembersData = obj.GetSFSArray("membersData");
            Assets.Scripts.net.model.userdata.GuildMemberData[] guildMembers = new Assets.Scripts.net.model.userdata.GuildMemberData[guildMembersData.Count];
            for (int i = 0; i < guildMembers.Length; ++i)
            {
                guildMembers[i] = new Assets.Scripts.net.model.userdata.GuildMemberData(guildMembersData.GetSFSObject(i));
            }
            Service.Get<UserData>().userGuildData.joinedGuild.guildMembers = guildMembers;

            // Either the cached request or its callback may be null; the member list has already
            // been stored in both cases.
            if (CacheServerRequestData.SendGetGuildMembersData != null && CacheServerRequestData.SendGetGuildMembersData.onSuccess != null)
            {
                CacheServerRequestData.SendGetGuildMembersData.onSuccess.Execute();
            }
        }
    }
}
