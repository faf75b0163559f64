/*
 * Marks the new season rank downgrade notice as read by saving the current second arena season id
 * in readRankRulingNotificationOfSeason. It then signals arena views to update; the packet itself
 * is only logged.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using rot.net.model.receive;
using rot.main.signals;
using rot.main.datamanager;
using rot.net;
using rot.config;
using Assets.Scripts.net.model.userdata;
using LitJson2;

namespace rot.command.Network.receive
{
    public class OnReadNewSeasonRankDownGradeNotificationCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public UpdateArenaDataSignal updateArenaDataSignal { get; set; }

		public OnReadNewSeasonRankDownGradeNotificationCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog ("[raw] Read new season rank down grade notification", obj);

			Service.Get<UserData>().userSecondArenaData.readRankRulingNotificationOfSeason = Service.Get<UserData>().userSecondArenaData.currentSeason.id;

			updateArenaDataSignal.Dispatch ();
		}

    }
}
