/*
 * Applies a formation enhancement. Gold is synced to the server's current total, and the formation
 * with the matching config id gets the new enhance level. The user team is then notified, and a
 * quest metric and an analytics event are sent.
 */
using UnityEngine;
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;

using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using rot.utils;
using rot.config;
using rot.main.datamanager;
using rot.main;

namespace rot.command.Network.receive
{
    public class OnPvpEnhanceFormationCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public AnalyticsWrapper aw { get; set; }

        public OnPvpEnhanceFormationCommand()
        {
        }

        public override void Execute()
        {
			
			int formationConfigId = obj.GetInt("formationConfigId");
			int enhanceLevel = obj.GetInt ("enhanceLevel");
			long currentGold = obj.GetLong ("currentGold");

			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.ENHANCE_FORMATION));

			FormationData key = Service.Get<UserData> ().formationData;
			// Stops at the first formation with that config id. If none matches, no level changes,
			// but the notify and tracking calls below still run.
			for (int i = 0; i < key.formations.Length; i++) 
			{
				if (key.formations [i].configId == formationConfigId) {
					key.formations [i].enhanceLevel = enhanceLevel;
					break;
				}
			}

			Service.Get<UserTeam> ().NotifyFormationEnhance ();

			AchievementTools.SendMainQuestMetric (MainQuestMetric.EnhanceAnyFormation, 1);
			aw.trackFormationLevel (formationConfigId, enhanceLevel);
		}
    }
}
