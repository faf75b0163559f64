/*
 * Shows the joined guild's action log as formatted rows in a wrap-content list. Each entry's time,
 * a string of seconds since the epoch, becomes an elapsed-time phrase followed by the localized
 * "ago" text. Donate, join, kick and leave entries get a localized sentence; any other action
 * produces no row, so the row count can be lower than the log length.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.guild;
using System.Collections.Generic;
using UnityEngine;
using Action = Assets.Scripts.net.model.userdata.Action;

public class GuildHistoryPopup : BasePopup
{
    public SimpleWrapContent simpleWrapContent;
    public GameObject btn_close;

    protected override void Awake()
    {
        base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);

		simpleWrapContent.Setup(GetData(), null);
    }

    List<WrapContentData> GetData()
    {
        List<WrapContentData> result = new List<WrapContentData>();

        BaseActionLog[] logData = Service.Get<UserData>().userGuildData.joinedGuild.primaryActionLogsContainer;

        for(int i=0; i < logData.Length; i++)
        {
			Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
			
			// Elapsed seconds are now minus the entry time, e.g. 7200 for an entry two hours old;
			// long.Parse throws if the stored time is not an integer string.
			string time = Utils.LongTimeToString((long)(RotTime.GetCurrentTime() - Utils.epoch).TotalSeconds - long.Parse(logData[i].time), 1, 10, false) + " " + LocalizationText.AGO;
			string guildName = guild.name;
			string objectExtras = logData[i].objectExtras;
			string subjectExtras = logData[i].subjectExtras;
			string extras = logData[i].extras;

			string action = string.Empty;
            switch(logData[i].action)
			{
				// Donation rows take extras as their third argument instead of the guild name.
				case Action.DonateGuildCoin:					
					action = string.Format(LocalizationText.GUILD_HISTORY_POPUP_DONATE_GUILD_ACTION, time, subjectExtras, extras);
					
					result.Add(new GuildHistoryRowData(action));
					break;
				case Action.Join:
					action = string.Format(LocalizationText.GUILD_HISTORY_POPUP_JOIN_GUILD_ACTION, time, subjectExtras, guildName);
					
					result.Add(new GuildHistoryRowData(action));
					break;
				case Action.Kick:
					action = string.Format(LocalizationText.GUILD_HISTORY_POPUP_KICK_GUILD_ACTION, time, subjectExtras, guildName);

					result.Add(new GuildHistoryRowData(action));
					break;

				case Action.Leave:
					action = string.Format(LocalizationText.GUILD_HISTORY_POPUP_LEAVE_GUILD_ACTION, time, subjectExtras, guildName);

					result.Add(new GuildHistoryRowData(action));
					break;

				// Promotions, like any action without a case, are dropped from the list.
				case Action.PromoteToGuildMaster:
					break;
            }
        }

		DLog.Log("count: " + result.Count);

        return result;
    }
}
