/*
 * Applies a batch of achievement progress updates sent by the server. Before changing anything, it
 * counts the unlocked daily and lifetime achievements. For each updated achievement it works out
 * the new state, writes the values into the local UserData, dispatches the state, and reports new
 * unlocks to analytics against the counts taken at the start. The event drops sent with the packet
 * are parsed up front, but they are applied only after all achievements have been handled.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using rot.net;
using rot.main.signals;
using rot.net;
using drataTo.Utils.Core;
using rot.config;
using rot.net.model;
using rot.main.hopscotchX;
using rot.net.analytic;

namespace rot.command.Network.receive
{
	public class OnAchievementUpdateMetricCommand : Command
	{	
		[Inject]
		public ISFSObject obj { get; set; }
		
		[Inject]
		public AchievementServerRespondSignal achievementServerRespondSignal{get;set;}
		
		[Inject]
		public AnalyticsWrapper aw {get;set;}
		
		public override void Execute()
		{
			GameLog.NetworkPacketLog(CmdId.ACHIEVEMENT_UPDATE_METRIC.ToString(), obj);
			
			ConfigManager configManager = Service.Get<ConfigManager>();
			AchievementConfig achievementConfig = configManager.GetAchievementConfig();
			rot.net.AchievementData ad = Service.Get<UserData>().achievementData;
		
			// These counts are taken before any update so that track can compare them with the
			// counts after the update.
			int oldDaily = countDaily(achievementConfig, ad);
			int oldLifeTime = countLifeTime( achievementConfig, ad);
			
			
			
			ISFSArray eventDropsSfs = obj.GetSFSArray("eventDrops");
            ItemInfo[] eventDrops = new ItemInfo[eventDropsSfs.Count];
            for (int i = 0; i < eventDropsSfs.Count; ++i)
            {
                eventDrops[i] = new ItemInfo(eventDropsSfs.GetSFSObject(i));
            }
			
			GameLog.Log("Achievement event drop", eventDrops);
			
			ISFSArray achievements = obj.GetSFSArray("updatedAchievements");
			
			for (int i = 0; i < achievements.Count; i++) {
				
				ISFSObject achievementProgress = (ISFSObject) achievements.GetElementAt(i);
				
				int progress = achievementProgress.GetInt("progress");
				
				// The id arrives as a string and must be numeric, because int.Parse throws on
				// anything else.
				int achievementId = int.Parse(achievementProgress.GetUtfString("achievementId"));
				
				bool isUnlocked = achievementProgress.GetBool("isUnlocked");
				bool isClaimed = achievementProgress.GetBool("isClaimed");
				

			  	AchievementState achievementState = new rot.net.AchievementStateDefinition(progress, achievementId, isUnlocked, isClaimed, achievementConfig).define();
			 	AchievementData achievementData = new AchievementData(achievementId, (int)achievementState, progress);
			 	
			 	// When no local entry has this id, the local data stays unchanged, and the state
			 	// is still dispatched.
			 	updateNewProgress(Service.Get<UserData>().achievementData, achievementId, progress, isUnlocked, isClaimed);
				achievementServerRespondSignal.Dispatch(achievementData);
				
				// For example, if oldDaily is 2 and this update unlocks one daily achievement,
				// curDaily becomes 3 and trackMissionDailyQuest(3) is sent.
				track(oldDaily, oldLifeTime, achievementId, achievementConfig);
			}
			
			
			ProcessEventDrop(eventDrops);
			
		}
		
		

		private int countLifeTime(AchievementConfig achievementConfig, rot.net.AchievementData ad)
		{
			int i = 0;
			foreach (var achievementProgress in ad.achievementProgresses)
			{
				if(!achievementProgress.isUnlocked)
					continue;
				
				if(isLifeTime(achievementConfig, int.Parse(achievementProgress.achievementId)))
				{
					i++;
				}
				
			}
			return i;
		}
		
		private int countDaily(AchievementConfig achievementConfig, rot.net.AchievementData ad)
		{
			int i = 0;
			foreach (var achievementProgress in ad.achievementProgresses)
			{
				if(!achievementProgress.isUnlocked)
					continue;
				
				if(isDaily(achievementConfig, int.Parse(achievementProgress.achievementId)))
				{
					i++;
				}
				
			}
			return i;
		}

		private void track(int oldDaily, int oldLifeTime, int achievementId, AchievementConfig achievementConfig)
		{
			try
			{
				rot.net.AchievementData ad = Service.Get<UserData>().achievementData;
				
				foreach (var achievementProgress in ad.achievementProgresses)
				{
					// If the local entry for this achievement is still locked, nothing is
					// reported.
					if(int.Parse(achievementProgress.achievementId) == achievementId && !achievementProgress.isUnlocked)
					{
						return;
					}
				}
				
				int curLifeTime = countLifeTime(achievementConfig, ad);
				int curDaily = countDaily(achievementConfig, ad);
				
				if(isLifeTime(achievementConfig, achievementId))
				{
					// Sends one event for each newly unlocked lifetime achievement, numbered on
					// from the old count: old 4 and current 6 send 5 and then 6.
					for (int i = 0; i < curLifeTime - oldLifeTime; i++)
					{
						aw.trackMissionMainQuest(oldLifeTime + i +1);
					}
				}
				
				if(isDaily(achievementConfig, achievementId) && curDaily > 0)
				{
					for (int i = 0; i < curDaily - oldDaily; i++)
					{
						aw.trackMissionDailyQuest(oldDaily + i +1);
					}
				}
			}
			catch(Exception e)
			{
				GameLog.LogError(e.Message + e.StackTrace);
			}
		}
		
		/// <summary>
		/// The config is looked up by the string form of the id.
		/// </summary>
		private bool isLifeTime(AchievementConfig achievementConfig, int achievementId)
		{
			return (achievementConfig.achievements[achievementId+""].duration.Equals(AchievementStats.lifeDuration));
		}
		
		private bool isDaily(AchievementConfig achievementConfig, int achievementId)
		{
			return (achievementConfig.achievements[achievementId+""].duration.Equals(AchievementStats.dailyDuration));
		}
		
		private AchievementProgress updateNewProgress(rot.net.AchievementData achievementData, int achievementId, int progress, bool isUnlocked, bool isClaimed)
		{
			foreach (var achievementProgress in achievementData.achievementProgresses)
			{
				if(achievementProgress.achievementId.Equals(achievementId+""))
				{
					achievementProgress.progress = progress;
					achievementProgress.isClaimed = isClaimed;
					achievementProgress.isUnlocked = isUnlocked;
					return achievementProgress;
				}		
			}
			return null;
		}
		
		private void ProcessEventDrop(ItemInfo[] eventDrops)
        {
			if(eventDrops != null && eventDrops.Length > 0)
			{
				for (int i = 0; i < eventDrops.Length; i++) {
					
					// Only roll-chance drops are applied here, credited as chances from the daily
					// quest. All other drop types are left alone.
					if(eventDrops[i].type == ItemInfo.Type.HopscotchxRollChance)
					{
						Service.Get<HopscotchXDataManager>().AddRemainChances(eventDrops[i].quantity, ReceiveRollChanceSource.DailyQuest);
					}
				}
			}
        }
	}
}
