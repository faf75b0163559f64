/*
 * Applies a successful clover send. The user's clover count is set to the server value and the
 * friend data manager is notified. One SEND_CLOVER unit is added to the achievement metric, and
 * the send is tracked through the analytics wrapper.
 */
using drataTo.Utils.Core;
using rot.net;
using rot.net.analytics;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {
	public class OnSendCloverCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SEND_CLOVER.ToString(), obj);
            int curClover = obj.GetInt("currentClover");
            Service.Get<UserData>().SetClover(curClover);
			Service.Get<FriendDataManager>().OnSendCloverSucces();
            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(MetricAchievementType.SEND_CLOVER, 1));
            aw.trackFriendClover();
        }
    }
}
