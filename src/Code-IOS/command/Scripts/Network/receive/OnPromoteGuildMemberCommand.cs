/*
 * Applies a guild master change. The joined guild is given the new master's user id, and the new
 * master's display name is looked up among the cached guild members. A popup announces the name
 * when one is found, and a success signal is dispatched in every case.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.Common.Utils;
using Assets.Scripts.net.model.userdata;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnPromoteGuildMemberCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public GmOnPromoteGuildMemberSuccessSignal gmOnPromoteGuildMemberSuccessSignal {get;set;}

		public OnPromoteGuildMemberCommand()
        {
        }

        public override void Execute()
        {

			GameLog.NetworkPacketLog("promote guild member", obj);

			int guildId = obj.GetInt ("guildId");
			string formerGuildMasterUserId = obj.GetUtfString ("formerGuildMasterUserId");
			string presentGuildMasterUserId = obj.GetUtfString ("presentGuildMasterUserId");
			Service.Get<UserData> ().userGuildData.joinedGuild.ChangeGuildMaster (presentGuildMasterUserId);

			string newMasterName = GetNewMasterName (presentGuildMasterUserId);
			if (!string.IsNullOrEmpty (newMasterName))
				Service.Get<rot.main.datamanager.SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (string.Format(LocalizationText.IS_THE_LEADER_NOW,newMasterName), LocalizationText.CONFIRM_UPCASE, null));

			gmOnPromoteGuildMemberSuccessSignal.Dispatch ();
		}

		/// <summary>
		/// Scans the cached guildMembers for a matching userId and returns the first match's
		/// displayName. It returns string.Empty when no member matches, which suppresses the popup.
		/// </summary>
		string GetNewMasterName(string masterId)
		{
			string name=string.Empty;
			GuildMemberData[] members = Service.Get<UserData> ().userGuildData.joinedGuild.guildMembers;
			for (int i = 0; i < members.Length; i++) {
				if (members [i].userId == masterId)
					return members [i].displayName;
			}

			return string.Empty;
		}

    }
}
