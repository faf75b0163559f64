/*
 * Writes the server's guild level and coin total into the joined guild. It then dispatches the
 * coin signal before the level-up signal, so coin listeners run first.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildLeveledUpCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public MemberOnGuildLevelUpSignal memberOnGuildLevelUpSignal { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify guild leveled up", obj);

            int guildId = obj.GetInt("guildId");
            int currentGuildLevel = obj.GetInt("currentGuildLevel");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");

            // Both values overwrite the current ones rather than adding to them, so a packet level
            // of 4 sets level 4 whatever the previous level was.
            Service.Get<UserData>().userGuildData.joinedGuild.level = currentGuildLevel;
            Service.Get<UserData>().userGuildData.joinedGuild.gc = currentGuildCoin;

            updateGuildTotalCoinSignal.Dispatch();
            memberOnGuildLevelUpSignal.Dispatch();
        }
    }
}
