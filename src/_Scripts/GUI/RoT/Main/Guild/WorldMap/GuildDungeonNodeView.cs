/*
 * A world map node for a guild boss dungeon. Init resolves the guild world id and boss id from
 * config for the dungeon. Every state override then reads that boss from the user's joined guild:
 * stars, boss model, and node sprite. Init must run before any override, since they all depend on
 * those two ids.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
	public class GuildDungeonNodeView : DungeonNodeView
	{
		private int guildWorldId;
		private int guildBossId;
		
		public override void Init (int dungeonID, int regionID, int difficultID)
		{
			base.Init (dungeonID, regionID, difficultID);
			ScenarioGuildBossInfo gbInfo = Service.Get<ConfigManager> ().GetScenarioGuildConfig ().GetGuildBossInfoByDungeonId (dungeonID);
			guildWorldId = gbInfo.worldId;
			guildBossId = gbInfo.id;
		}
		
		public override void RefreshDisplay (bool val)
		{
			base.RefreshDisplay (val);
			if (IsHasChest ()) {
				LoadNodeChest ();
			}
		}

		protected override int GetAmountOfStars ()
		{
			var boss = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (guildWorldId).GetBoss (guildBossId);
			// Returns -1 while the boss is alive and 3 once it is defeated.
			return boss.IsAlive () ? -1 : 3;
		}
		
		protected override bool CheckDungeonLocked ()
		{
			return true;
		}
		
		protected override string GetNodeString ()
		{
			// Integer division turns the region id into a 1-based world number. For example,
			// regionID 6200 with nodeID 3 gives "2-3", and 6100 gives "1-" plus the node id.
			return ((regionID - 6100) / 100 + 1) + "-" + nodeID;
		}

		protected override bool IsLoadBoss ()
		{
			return Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (guildWorldId).GetBoss (guildBossId).IsAlive ();
		}
		
		protected override bool IsLoadHero ()
		{
			return false;
		}
		
		protected override string GetNodeSpriteName ()
		{
			bool isUnlocked = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (guildWorldId).CheckBossIsUnlocked (guildBossId);
			bool isDowned = !Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (guildWorldId).GetBoss (guildBossId).IsAlive ();
			// Produces "normalMode_hell_on" when the boss is unlocked or already defeated, and
			// "normalMode_hell_off" otherwise.
			return "normalMode_hell_" + (isUnlocked || isDowned ? "on" : "off");
		}

		private bool IsHasChest ()
		{
			return false;
		}

		private void LoadNodeChest ()
		{
			GameObject prefab = Resources.Load<GameObject> ("GUIPrefabs/Guild/GuildBossMapChestView");
			NGUITools.AddChild (gameObject, prefab);
		}
	}
}
