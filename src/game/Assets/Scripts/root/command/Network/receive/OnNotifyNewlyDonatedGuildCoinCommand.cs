/*
 * Applies a member's guild coin donation. It sets the guild coin to the server total, adds the
 * amount to the day's donated total and sets the last donation time to now. It then updates the
 * donor's record, adds a DonateGuildCoin log entry and dispatches the coin signal.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyDonatedGuildCoinCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw]notify newly donated guild coin", obj);

			string donorId = obj.GetUtfString("guildMemberUserId");
			int coinDonated = obj.GetInt("amount");
			long currentGuildCoin = obj.GetLong("currentGuildCoin");

			Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;
			joinedGuild.gc = currentGuildCoin;
			// The day total is stored as a string: a total of 500 plus a donation of 200 is saved
			// as "700".
			joinedGuild.totalDonatedCoinOfDay = (joinedGuild.TotalDonatedCoinOfDay + coinDonated).ToString();
			// The donation time is the client's current clock in seconds, not a time sent by the
			// server.
			joinedGuild.lastTimeOfCoinDonationInSeconds = RotTime.GetCurrentTimeInSeconds().ToString();

			joinedGuild.UpdateCoinDonor(donorId, coinDonated);
						
			BaseActionLog log = new BaseActionLog();
			log.action = Action.DonateGuildCoin;
			// The donor's display name is looked up in the member list, so the donor has to be
			// listed there.
			log.subjectExtras = Service.Get<UserData>().userGuildData.joinedGuild.GetMemberData(donorId).displayName;
			log.time = RotTime.GetCurrentTimeInSeconds().ToString();
			log.extras = coinDonated.ToString();
			Service.Get<UserData>().userGuildData.joinedGuild.AddLog(log);

			updateGuildTotalCoinSignal.Dispatch ();
        }
    }
}
