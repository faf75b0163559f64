/*
 * Ends a defense mode battle. The end payload is cached and sent, then analytics receives the wave
 * reached on the difficulty of this dungeon.
 */
using strange.extensions.command.impl;
using rot.net;
using rot.net.model.send;
using drataTo.Utils.Core;

namespace Assets.Scripts.command.Network.send
{
    public class SendDefenseModeEndBattleCommand : Command
    {
        [Inject]
        public SendDefenseModeEndBattle send { get; set; }

        [Inject]
        public ROTConnector Connector { get; set; }

        [Inject]
        public CacheServerRequestData cache { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            this.cache.SetDefenseModeEnd(this.send);
            this.Connector.SendDefenseModeEndBattleRequest(this.send);

            // The dungeon id comes from the start payload cached when the battle began, not from
            // the end payload.
            int dungeonId = this.cache.GetDefenseModeStart().GetDungeonId();

            GameLog.Log("Dungeon id " + dungeonId);

            // The difficulty config is looked up by dungeon id, and its localize key, not a
            // display string, becomes the name passed to analytics.
            DefenseModeDifficultyConfig diff = Service.Get<ConfigManager>().GetDefenseMOdeConfig().GetDefenseModeDifficultyConfigByDungeonId(dungeonId);

            string name = diff.nameLocalizeKey;

            this.aw.trackDefenseReachWave(name, send.GetCleardWave());
        }
    }
}
