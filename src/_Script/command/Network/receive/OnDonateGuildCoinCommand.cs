using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
	// The user's own donation went through: the guild's coin, today's donations and the donor list grow, the user's guild coin shrinks.
	public class OnDonateGuildCoinCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public OnDonateGuildCoinSuccessSignal onDonateGuildCoinSuccessSignal { get; set; }

		[Inject]
		public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog("donate guild coin", obj);

			int amount = obj.GetInt("amount");
			UserData userData = Service.Get<UserData>();
			Guild joinedGuild = userData.userGuildData.joinedGuild;

			joinedGuild.gc = obj.GetLong("currentGuildCoin");
			joinedGuild.totalDonatedCoinOfDay = (joinedGuild.TotalDonatedCoinOfDay + amount).ToString();
			joinedGuild.lastTimeOfCoinDonationInSeconds = RotTime.GetCurrentTimeInSeconds().ToString();
			joinedGuild.UpdateCoinDonor(userData.userId, amount);
			userData.userGuildData.donatedCoin += amount;
			userData.UpdateGuildCoin(userData.GetGuildCoin() - amount);

			BaseActionLog log = new BaseActionLog();
			log.action = Action.DonateGuildCoin;
			log.subjectExtras = userData.displayName;
			log.time = RotTime.GetCurrentTimeInSeconds().ToString();
			log.extras = amount.ToString();
			joinedGuild.AddLog(log);

			onDonateGuildCoinSuccessSignal.Dispatch();
			updateGuildTotalCoinSignal.Dispatch();
		}
	}
}
