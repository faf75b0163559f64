/*
 * Applies the end of a guild scenario boss fight. It updates the player's and the guild's guild
 * coin, adds this player's damage to the boss's damage record and HP, and flags a just-downed
 * boss. It stores the bonus coin as the victory reward, then dispatches the result signals. The
 * damage, elapsed frames, start HP and max HP all come from CacheServerRequestData, which must
 * hold the matching request's values when this answer arrives.
 */
using rot.main.signals;
using rot.net.model;
using Sfs2X.Entities.Data;
using rot.main.components;
using drataTo.Utils.Core;
using rot.config;
using Assets.Scripts.net.model.userdata;
using rot.main.datamanager;
using rot.main.view;
using Artemis;
using rot.net;
using rot.utils;

namespace rot.command.Network.receive
{
	public class OnEndScenarioGuildBattleCommand : strange.extensions.command.impl.Command 
	{
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public CacheServerRequestData cache { get; set; }
		[Inject]
		public AnalyticsWrapper aw { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog("[raw] end scenario guild battle", obj);
			
			string battleId = obj.GetUtfString("sessionId");
			long bonusGuildCoin = obj.GetLong("bonusCoinByDamage");
			long currentUserGuildCoin = obj.GetLong("currentUserGuildCoin");
			long currentGuildCoin = obj.GetLong("currentGuildCoin");
			bool bossIsJustDowned = obj.GetBool("bossIsJustDowned");
			
			UserData userData = Service.Get<UserData>();
			userData.UpdateGuildCoin(currentUserGuildCoin);
			userData.userGuildData.joinedGuild.gc = currentGuildCoin;
			
			// The boss is found through the dungeon currently held by DungeonData, so that dungeon
			// must still be set when the answer arrives.
			ScenarioGuildBossInfo bossInfo = Service.Get<ConfigManager>().GetScenarioGuildConfig().GetGuildBossInfoByDungeonId(Service.Get<DungeonData>().CurrentDungeon.id);
			
			Boss boss = userData.userGuildData.joinedGuild.GetWorld(bossInfo.worldId).GetBoss(bossInfo.id);
			
			BossDamageDealer damageDealer = boss.GetDamageDealer(userData.userId);
			// A known dealer accumulates the new damage, and a first-time dealer is created with
			// it. Either way, damageDealer is set for the damage-result parameter below.
			if (damageDealer != null)
			{
				damageDealer.AddDamageDealt(cache.GetGuildBossEnd().GetDamage());
			}
			else
			{
				damageDealer = boss.AddDamageDealer(userData.userId, cache.GetGuildBossEnd().GetDamage());
			}
			
			// The HealthComponent is read only if the tagged entity still exists; otherwise the
			// damage-result popup receives 0 as the current health.
			Entity entityBoss = Service.Get<EntityWorld> ().TagManager.GetEntity ("b");
			HealthComponent bossHealth = null;
			if (entityBoss != null)
			{
				bossHealth = entityBoss.GetComponent <HealthComponent> ();
			}

			boss.SubtractHp(cache.GetGuildBossEnd().GetDamage());
			if (bossIsJustDowned)
			{
				PlayerPrefsX.SetBool ("guildBossIsJustDowned" + boss.configId, true);
			}
			
			ItemInfo[] rewards = new ItemInfo[1];
			rewards[0] = new ItemInfo();
			rewards[0].type = ItemInfo.Type.GuildCoin;
			rewards[0].quantity = (int)bonusGuildCoin;
			Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(rewards);

			// Passes 3 when the boss was just downed and 0 otherwise. The duration is elapsed
			// frames times frameDefaultDeltaTime, e.g. 600 frames at 0.0333 gives about 20.
			Service.Get<SignalManager>().finishBattleSignal.Dispatch(bossIsJustDowned ? 3 : 0, (float)(cache.GetGuildBossEnd().GetElapsedFrames() * Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime));
			Service.Get<SignalManager>().onUpdateGuildBossDamageResultSignal.Dispatch (new GuildBossDamageResultParameter(damageDealer.DealtDamageSoFar,cache.GetGuildBossEnd().GetDamage(),bossHealth != null? bossHealth.CurHealth : 0,cache.GetStartGuildBossHp(),cache.GetMaxGuildBossHp()));
			Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
			Service.Get<SignalManager>().popupResultSignal.Dispatch();

			track (bossIsJustDowned, userData, bossInfo, Service.Get<ConfigManager>().GetScenarioGuildConfig());
		}

		/// <summary>
		/// Reports the guild world's name to analytics only when this fight downed the boss and the
		/// world now counts as completed. Any exception is caught and logged, so a failure here
		/// does not stop Execute.
		/// </summary>
		private void track(bool bossIsJustDowned, UserData userData, ScenarioGuildBossInfo bossInfo, ScenarioGuildConfig scenarioGuildConfig)
		{
			try 
			{
				if (bossIsJustDowned && userData.userGuildData.joinedGuild.GetWorld (bossInfo.worldId).IsCompleted ()) 
				{
					aw.trackGuildScenario (scenarioGuildConfig.GetGuildWorldInfoByWorldId (bossInfo.worldId).name);
				}
			} 
			catch(System.Exception e) 
			{
				GameLog.LogError(e.Message + e.StackTrace);
			}
		}
	}
}
