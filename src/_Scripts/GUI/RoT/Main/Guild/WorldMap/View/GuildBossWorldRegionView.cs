/*
 * The guild boss world map. regionIndex is 1-based into regionViews, and config maps each region's
 * id to a guild world in the user's joined guild. The map opens on the first world that isn't
 * completed. ShowRegion fills the defeated count, the reset status and the completion marker. The
 * reset button is visible only to the guild master. A click uses the canBeReset flag that
 * ShowRegion's reset string computed, then asks for confirmation before dispatching the reset.
 * Moving between regions wraps around and requires the target world to exist in the joined guild.
 */
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.guild;
using UnityEngine;

namespace rot.main.view
{
	public class GuildBossWorldRegionView : WorldRegionView
	{
		public UILabel lbBossDefeated;
		public UILabel lbBossReset;
		public GameObject btnReset;
		public GameObject completeObj;

		private ScenarioGuildWorldInfo curWorldInfo;
		/// <summary>
		/// Computed in GetResetString when a region is shown, not when the button is clicked.
		/// </summary>
		private bool canBeReset;

		protected override void Awake ()
		{
			base.Awake ();
			UIEventListener.Get (btnReset).onClick += Reset;
			UserData userData = Service.Get<UserData> ();
			// Visibility is decided once in Awake, from whether the user is master of the joined
			// guild.
			NGUITools.SetActive (btnReset, GuildUtils.IsGuildMaster (userData.userId, userData.userGuildData.joinedGuild));
		}

		public override void Init ()
		{
			Service.Get<GameStaticData> ().dungeonMode = DungeonMode.GUILD;
			base.Init ();
			PlayBgm ();
		}

		public bool IsValidToMove (bool isForward)
		{
			// The index wraps around. For example, with 3 regions, forward from 3 goes to 1 and
			// back from 1 goes to 3.
			int nextIndex = regionIndex;
			if (isForward) {
				nextIndex++;
				if (nextIndex > regionViews.Length) {
					nextIndex = 1;
				}
			} else {
				nextIndex--;
				if (nextIndex < 1) {
					nextIndex = regionViews.Length;
				}
			}
			int worldId = Service.Get<ConfigManager> ().GetScenarioGuildConfig ().GetGuildWorldInfoByMapId (regionViews [nextIndex - 1].GetRegionID ()).id;
			World world = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (worldId);
			// A null world from the joined guild means the move is refused.
			return world != null;
		}

		protected override void ShowRegion ()
		{
			base.ShowRegion ();
			// Subtracts 1 because regionIndex is 1-based.
			curWorldInfo = Service.Get<ConfigManager> ().GetScenarioGuildConfig ().GetGuildWorldInfoByMapId (regionViews [regionIndex - 1].GetRegionID ());
			int worldId = curWorldInfo.id;
			World world = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (worldId);
			// Formats defeated bosses against the total, e.g. 2 of 5.
			lbBossDefeated.text = string.Format (LocalizationText.GUILD_MAP_BOSS_DEFEATED, world.GetNumberOfBossesDefeated (), world.bosses.Length);
			lbBossReset.text = GetResetString (world);
			NGUITools.SetActive (completeObj, IsComplete (worldId));
		}

		protected override MapType GetMapType ()
		{
			return MapType.GUILD;
		}

		protected override int GetMaxDungeon (DungeonMode mode, List<MapInfo> regions, int index)
		{
			return regions [index].maxDungeon;
		}

		protected override int GetHighestMapIndex (DungeonMode mode)
		{
			World[] worlds = Service.Get<UserData> ().userGuildData.joinedGuild.worlds;
			// Returns the 1-based index of the first world not completed, or 1 when all are
			// complete. For example, worlds [completed, not completed] give 2.
			for (int i = 0; i < worlds.Length; i++) {
				if (!worlds [i].IsCompleted ()) {
					return i + 1;
				}
			}
			return 1;
		}

		protected override void InitRegionIndex (int mapId, DungeonMode mode)
		{
			// Ignores mapId and mode. The starting region always follows guild progress.
			regionIndex = GetHighestMapIndex (mode);
		}

		private string GetResetString (World _world)
		{
			bool isCompleted = _world.IsCompleted ();
			long now = Utils.GetCurrentTimeUTC ();
			long resetTime = Utils.GetNextTimeStamp (_world.DownedAt, Service.Get<ConfigManager> ().GetConstantConfig ().scenarioGuildWorldResetTimeOfDay);
			// There are three outcomes. An incomplete world can't be reset yet. Before resetTime,
			// a countdown is shown. After that, canBeReset becomes true.
			canBeReset = false;
			if (!isCompleted) {
				return LocalizationText.GUILD_MAP_RESET_AVAILABLE_AFTER_REWARD;
			}
			if (now < resetTime) {
				return LocalizationText.GUILD_MAP_CAN_RESET_IN + Utils.LongTimeToString (resetTime - now, 2, 0, false);
			}
			canBeReset = true;
			return LocalizationText.GUILD_MAP_CAN_BE_RESET;
		}

		private void Reset (GameObject o)
		{
			// The tooltip is placed at Vector3.zero with no anchor object.
			if (!canBeReset) {
				Service.Get<SignalManager> ().showTooltipAtPositionSignal.Dispatch (
					new ShowTooltipAtPositionParameter (LocalizationText.GUILD_MAP_CAN_BE_RESET_ATER_REWARD_TOOLTIP, Vector3.zero, null, 0)
				);
				return;
			}
			EventDelegate confirmAction = new EventDelegate (delegate() {
				Service.Get<SignalManager> ().sendResetScenarioGuildWorldSignal.Dispatch (curWorldInfo.id);
			});
			// The confirmation text shows the world's reset coin cost and the current region's
			// name.
			string message = string.Format (LocalizationText.GUILD_MAP_RESET_CONFIRM, curWorldInfo.resetCoin, regionViews [regionIndex - 1].GetRegionName ());
			Service.Get<SignalManager> ().showConfirmPopupSignal.Dispatch (
				new ConfirmPopupParameter (null, message, null, confirmAction, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE)
			);
		}

		private bool IsComplete (int guildWorldId)
		{
			return Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (guildWorldId).IsCompleted ();
		}

		public void PlayBgm ()
		{
			MusicScene scene = GetMusicScene (regionIndex);
			SoundManager.Get ().playMusic (scene);
		}

		private MusicScene GetMusicScene (int regionIndex)
		{
			// Every region index, including unexpected ones, maps to GUILD_SCENARIO_MAP_1.
			switch (regionIndex) {
			case 1:
				return MusicScene.GUILD_SCENARIO_MAP_1;
			case 2:
				return MusicScene.GUILD_SCENARIO_MAP_1;
			case 3:
				return MusicScene.GUILD_SCENARIO_MAP_1;
			default:
				return MusicScene.GUILD_SCENARIO_MAP_1;
			}
		}
	}
}
