/*
 * Applies a successful formation change. The team and formation id come from the cached update
 * request rather than the reply and are written to UserTeam. A success signal and a main-quest
 * metric for switching teams follow.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.config;
using rot.utils;

namespace rot.command.Network.receive
{
    public class OnChangeFormationCommand : Command
    {
        [Inject]
        public ISFSObject obj {get;set;}
        
        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }
        
        public override void Execute()
        {
            // The reply body is never read, so the cached request must describe the change the
            // server just confirmed.
            SendChangeFormation data = cacheServerRequestData.GetUpdateFormationRequest();

            GameLog.Log("update formation successfully team: " + data.GetTeam() + " formation: " + data.GetFormationId(), false);
			Service.Get<UserTeam>().ChangeTeamFormation(data.GetTeam(), data.GetFormationId());
            onChangeTeamFormationIdSuccess.Dispatch();
	        AchievementTools.SendMainQuestMetric(MainQuestMetric.SwitchTeams, 1);
        }
    }
}
