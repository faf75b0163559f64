/*
 * Applies a guild level-up pushed by the server. It first updates the joined guild's world list,
 * coin total and level from the packet. It then plays the level-up sound, shows the success popup
 * and fires the coin and level-up signals. Finally it reports the new level to analytics.
 */
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net;
using rot.net.analytics;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnLevelGuildUpCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }
        [Inject]
        public GmOnGuildLevelUpSignal gmOnGuildLevelUpSignal { get; set; }
        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]level guild up", obj);
            int guildId = obj.GetInt("guildId");
            int guildLevel = obj.GetInt("currentGuildLevel");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");

            ISFSObject unlockedWorld = obj.GetSFSObject("unlockedWorld");

            // The unlocked world is optional; when it is present, it is converted to JSON and
            // mapped to a World before being appended to the guild.
            if (unlockedWorld != null)
            {
                string json = ISFSObjectSerializer.ToJson(unlockedWorld);
                World world = JsonMapper.ToObject<World>(json);

                Service.Get<UserData>().userGuildData.joinedGuild.AddWorld(world);
            }

            // Guild data is written before the signals below are dispatched, so their listeners
            // read the new coin total and level.
            Service.Get<UserData>().userGuildData.joinedGuild.gc = currentGuildCoin;
            Service.Get<UserData>().userGuildData.joinedGuild.level = guildLevel;

            SoundManager.Get().PlaySfx(UISfx.GUILD_LEVEL_UP);
            Service.Get<SignalManager>().showGuildLevelUpSuccessPopupSignal.Dispatch(guildLevel);

            updateGuildTotalCoinSignal.Dispatch();
            gmOnGuildLevelUpSignal.Dispatch();

            aw.trackGuildLevel(guildLevel);
        }
    }
}
