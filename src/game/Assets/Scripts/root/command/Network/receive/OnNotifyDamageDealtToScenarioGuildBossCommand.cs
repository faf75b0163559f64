/*
 * Applies one guild boss damage report to local guild data. It sets the guild coin to the server's
 * total and finds the boss through the config's worldId. It then adds the damage to the attacker's
 * record, or creates that record on a first hit, and subtracts the same damage from the boss's hp.
 * If the server reports the boss was just downed, the boss is marked dead and a per-boss flag is
 * saved in PlayerPrefs.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.config;
using lanrevel.userdata;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.guild;
using rot.main.datamanager.local;

namespace rot.command.Network.receive
{
    public class OnNotifyDamageDealtToScenarioGuildBossCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify damage dealt to scenario guild boss", obj);

            int bossId = obj.GetInt("bossId");
            string attackerId = obj.GetUtfString("userId");
            // The damage arrives as a string. long.Parse throws on null or non-numeric text, and
            // nothing in this command catches it.
            long damageDealt = long.Parse(obj.GetUtfString("damage"));
            bool bossIsJustDowned = obj.GetBool("bossIsJustDowned");
            long donatedGuildCoin = obj.GetLong("coinBonusByDamage");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");

            Assets.Scripts.net.model.userdata.Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
            // The coin is overwritten with the server's current total, not increased by a bonus.
            guild.gc = currentGuildCoin;

            ScenarioGuildBossInfo bossGuildInfo = Service.Get<ConfigManager>().GetScenarioGuildConfig().GetGuildBossInfoById(bossId);

            // The config lookup provides the worldId needed to find the boss inside the guild's
            // world data.
            Assets.Scripts.net.model.userdata.Boss boss = guild.GetWorld(bossGuildInfo.worldId).GetBoss(bossId);
            Assets.Scripts.net.model.userdata.BossDamageDealer damageDealer = boss.GetDamageDealer(attackerId);
            // An attacker's first hit creates a record seeded with that damage; later hits add to
            // the existing record.
            if (damageDealer != null)
            {
                damageDealer.AddDamageDealt(damageDealt);
            }
            else
            {
                damageDealer = boss.AddDamageDealer(attackerId, damageDealt);
            }

            boss.SubtractHp(damageDealt);
            if (bossIsJustDowned)
            {
                boss.SetDeath();
                // The key is the prefix "guildBossIsJustDowned" followed by the boss's configId,
                // so each boss gets its own saved flag.
                PlayerPrefsX.SetBool("guildBossIsJustDowned" + boss.configId, true);
            }
        }
    }
}
