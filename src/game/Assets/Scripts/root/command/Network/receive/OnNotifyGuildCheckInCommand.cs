/*
 * Applies a guild check-in by any member. A CheckInDay is built from the nested checkInDay object
 * and replaces the joined guild's current check-in day. The success signal is dispatched
 * afterwards.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildCheckInCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public NotifyAllMemberCheckInGuildSuccessSignal notifyAllMemberCheckInGuildSuccessSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw]notify guild check in", obj);

            int guildId = obj.GetInt("guildId");
            string userCheckInUserId = obj.GetUtfString("userCheckIn");
            int checkInCoinAddedToGuild = obj.GetInt("checkInCoinAddedToGuild");
            long currentUserGuildCoin = obj.GetLong("currentUserGuildCoin");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");

			// The nested checkInDay object is the only part of this packet written into guild
			// state; the other fields are read into locals only.
			CheckInDay checkInDayData = new CheckInDay(obj.GetSFSObject("checkInDay"));

			Service.Get<UserData>().userGuildData.joinedGuild.UpdateCurrentCheckInDay(checkInDayData);
			notifyAllMemberCheckInGuildSuccessSignal.Dispatch();
        }
    }
}
