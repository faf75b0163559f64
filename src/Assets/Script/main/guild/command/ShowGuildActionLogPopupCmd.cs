// Shows, one by one, what happened to the player's guild membership while away (joined, kicked, disbanded, made
// guild master), the weightiest first; when none is left, the popup-notify queue goes on.
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.guild
{
	public class ShowGuildActionLogPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ShowPopupNotifyParameter param { get; set; }

		public override void Execute()
		{
			UserGuildData guildData = Service.Get<UserData>().userGuildData;
			List<BaseActionLog> logs = guildData.newLogs;
			if (logs.Count == 0)
			{
				param.onContinueQueue.Execute();
				return;
			}
			BaseActionLog log = logs[0];
			for (int i = 1; i < logs.Count; i++)
			{
				if (GetPriority(logs[i]) > GetPriority(log))
				{
					log = logs[i];
				}
			}
			logs.Remove(log);

			ShowPopupNotifyParameter next = param;
			EventDelegate onClick = new EventDelegate(() =>
			{
				Service.Get<SignalManager>().showGuildActionLogPopupSignal.Dispatch(next);
			});
			GuildActionLogPopup popup = GetInstance<GuildActionLogPopup>();
			popup.Show(GetText(log, guildData), LocalizationText.OK, onClick);
		}

		static int GetPriority(BaseActionLog log)
		{
			if (log is DisbandGuildActionLog)
			{
				return 5;
			}
			if (log is GuildMasterPromotionActionLog)
			{
				return GuildUtils.GetPriority(Action.PromoteToGuildMaster);
			}
			if (log is KickActionLog)
			{
				return GuildUtils.GetPriority(Action.Kick);
			}
			return log.GetPriority();
		}

		static string GetText(BaseActionLog log, UserGuildData guildData)
		{
			string guildName = guildData.joinedGuild == null ? string.Empty : guildData.joinedGuild.name;
			if (log is DisbandGuildActionLog)
			{
				return LocalizationText.GUILD_DISBAND_ACTION_LOG;
			}
			if (log is KickActionLog)
			{
				string kickedFrom = ((KickActionLog)log).GetGuildName();
				return string.Format(LocalizationText.GUILD_KICK_OUT_ACTION_LOG, kickedFrom == null ? string.Empty : kickedFrom);
			}
			if (log is GuildMasterPromotionActionLog)
			{
				return string.Format(LocalizationText.GUILD_MEMBER_PROMOTE_LOG, guildName);
			}
			return string.Format(LocalizationText.JOIN_GUILD_ACTION_LOG, guildName);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildActionLogPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildActionLogPopup";
		}
	}
}
