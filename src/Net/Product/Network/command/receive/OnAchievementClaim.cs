/*
 * Handles the server's reply to an achievement claim. It pushes the gold and gem totals from the
 * reply into the sync signals, then marks the matching local achievement as claimed. From the
 * updated progress and the achievement config it works out the new state and dispatches it. Last,
 * it republishes the whole local achievement data.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using rot.net;
using rot.main.signals;
using rot.net;
using drataTo.Utils.Core;
using rot.config;

namespace rot.command.Network.receive
{
	public class OnAchievementClaimCommand : Command
	{	
		[Inject]
		public ISFSObject obj { get; set; }		
		
		[Inject]
		public PopulateAchievementFromUserDataSignal populateAchievementFromUserDataSignal{get;set;}
		
		[Inject]
		public AchievementServerRespondSignal achievementServerRespondSignal{get;set;}
		
		public override void Execute()
		{		
			int achievementId = obj.GetInt("achievementId");
			
			long curGold = obj.GetLong("currentGold");
			int curGem = obj.GetInt("currentGem");
			// The gold total arrives as a long but is narrowed to int for the sync parameter.
			Service.Get<rot.main.datamanager.SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)curGold, Reasons.ACHIEVEMENT));
			Service.Get<rot.main.datamanager.SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, curGem, Reasons.ACHIEVEMENT));
			
			rot.net.AchievementData achievementData = Service.Get<UserData>().achievementData;
			
				
			AchievementProgress achievementProgress = updateNewProgress(achievementData, achievementId);
			
			// The result is null when no local entry has this id; then no state is dispatched, but
			// the full data is still republished below.
			if(achievementProgress != null)
			{
				ConfigManager configManager = Service.Get<ConfigManager>();
				AchievementConfig achievementConfig = configManager.GetAchievementConfig();
				
				AchievementState achievementState = new rot.net.AchievementStateDefinition( achievementProgress.progress, achievementId,  achievementProgress.isUnlocked,  achievementProgress.isClaimed, achievementConfig).define();
				AchievementData achievementState1 = new AchievementData(achievementId, (int)achievementState, achievementProgress);
				achievementServerRespondSignal.Dispatch(achievementState1);
			}
			
			populateAchievementFromUserDataSignal.Dispatch(achievementData);
			
		}
		
		private AchievementProgress updateNewProgress(rot.net.AchievementData achievementData, int achievementId)
		{
			foreach (var achievementProgress in achievementData.achievementProgresses)
			{
				// Local ids are strings, so the int id is converted by concatenation, for example
				// 12 becomes "12". Only the first match is updated.
				if(achievementProgress.achievementId.Equals(achievementId+""))
				{
					achievementProgress.isClaimed = true;
					return achievementProgress;
				}		
			}
			return null;
		}
	}
}
