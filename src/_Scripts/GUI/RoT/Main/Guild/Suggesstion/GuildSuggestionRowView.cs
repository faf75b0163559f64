/*
 * A single row in the guild suggestion list. Show fills the name, level requirement, slogan,
 * member count and flag from a MinimalGuild. It then sets the join button to a "join" or
 * "requested" look based on the user's pending join requests. Clicking the button first checks the
 * level requirement and then whether a request is already pending, and shows a tooltip if either
 * check fails. Otherwise, an open guild is joined directly, and any other guild gets a confirm
 * popup whose OK sends a joining request. OnSendJoinGuildRequest refreshes the button when a
 * request for this row's guild is sent. Show must run before any click, because Send reads guild.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
	public class GuildSuggestionRowView : View
	{
		public UIWidget container_flag;
		public UILabel lb_name;
		public UILabel lb_member;
		public UILabel lb_level;
		public UILabel lb_slogan;
		public UISprite btn_join;
		public UILabel lb_btnJoin;

		public Color32 active;
		public Color32 deactive;

		private GuildFlagView flagView;
		/// <summary>
		/// Set by Show. It is null until the row is shown for the first time.
		/// </summary>
		private MinimalGuild guild;

		protected override void Awake ()
		{
			base.Awake ();
			// Each row spawns its flag once, at 0.7 scale. Show then only recolors and reskins it.
			flagView = GuildUtils.SpawnFlag (container_flag.gameObject, new Vector3 (0.7f, 0.7f, 0.7f)).GetComponent<GuildFlagView> ();
			UIEventListener.Get (btn_join.gameObject).onClick += Send;
		}

		public void	Hide ()
		{
			NGUITools.SetActiveSelf (this.gameObject, false);
		}
		
		public void Show (MinimalGuild data)
		{
			NGUITools.SetActiveSelf (this.gameObject, true);
			this.guild = data;
			lb_name.text = data.name;
			lb_level.text = LocalizationText.LV + data.levelRequirement.ToString ();
			lb_slogan.text = data.slogan;
			// Shows current members over the maximum, e.g. "12/30".
			lb_member.text = data.guildMembersUserId.Length.ToString () + "/" + GuildUtils.GuildMaxMember ();
			flagView.Show (GuildUtils.GetGuildFlagInfo (data.icon), (GuildFlagColorType)data.iconColor);
			CheckStatus ();
		}
		
		private void CheckStatus ()
		{
			// The button state comes only from whether this guild's id is in the user's pending
			// join request list.
			bool hasSendRequest = HasSendRequest ();
			string bg = hasSendRequest ? "btn_bg_disable" : "btn_bg";
			string text = hasSendRequest ? Utils.ShowText (LabelType.ALL_UPPER, LocalizationText.REQUESTED) : Utils.ShowText (LabelType.ALL_UPPER, LocalizationText.JOIN);
			Color32 c = hasSendRequest ? deactive : active;
			btn_join.spriteName = bg;
			lb_btnJoin.text = text;
			lb_btnJoin.color = c;
		}

		private bool HasSendRequest ()
		{
			return GuildUtils.HasSendJoinGuildRequest (this.guild.id, Service.Get<UserData> ().userGuildData.GetListGuildJoiningRequestsPending ());
		}
		
		/// <summary>
		/// Only refreshes when the row is active and is showing the guild the request was sent to.
		/// </summary>
		public void OnSendJoinGuildRequest (GuildJoiningRequest request)
		{
			if (NGUITools.GetActive (gameObject) &&
			    guild != null &&
			    guild.id == request.toGuildId) {
				CheckStatus ();
			}
		}
		
		private void Send (GameObject o)
		{
			UserData userData = Service.Get<UserData> ();
			// The level gate comes first. The tooltip appears 50 units above the clicked button.
			if (userData.GetLevel () < guild.levelRequirement) {
				ShowTooltipAtPositionParameter parameter = new ShowTooltipAtPositionParameter (
					                                           string.Format (LocalizationText.JOIN_GUILD_ERROR_NOT_ENOUGH_LEVEL, guild.levelRequirement),
					                                           new Vector3 (0, 50, 0),
					                                           o,
					                                           3
				                                           );
				Service.Get<rot.main.datamanager.SignalManager> ().showTooltipAtPositionSignal.Dispatch (parameter);
				return;
			}
			// Blocks a second request to a guild that already has one pending.
			if (HasSendRequest ()) {
				ShowTooltipAtPositionParameter parameter = new ShowTooltipAtPositionParameter (
					                                           LocalizationText.JOIN_GUILD_ERROR_HAS_SEND_REQUEST,
					                                           new Vector3 (0, 50, 0),
					                                           o,
					                                           3
				                                           );
				Service.Get<rot.main.datamanager.SignalManager> ().showTooltipAtPositionSignal.Dispatch (parameter);
				return;
			}
			// Tracked only after both checks pass.
			Service.Get<AnalyticsWrapper> ().trackGuildClick ();
			// Open guilds are joined immediately. For other guilds, only the popup's confirm
			// action sends the joining request.
			if (guild.privacy == GuildPrivacy.Open) {
				Service.Get<rot.main.datamanager.SignalManager> ().sendJoinGuildSignal.Dispatch (guild.id);
			} else {
				string message = string.Format (LocalizationText.GUILD_REQUIRES_PERMISSION_FROM_GUILD_MASTER, this.guild.name);
				// The lambda reads the guild field when it runs. If the row is shown for another
				// guild before confirming, that other guild's id is sent.
				EventDelegate.Callback confirmCallback = () => {
					Service.Get<rot.main.datamanager.SignalManager> ().sendGuildSendJoiningRequestSignal.Dispatch (guild.id);
				};
				EventDelegate confirmAction = new EventDelegate (confirmCallback);
				Service.Get<rot.main.datamanager.SignalManager> ().showConfirmPopupSignal.Dispatch (
					new ConfirmPopupParameter (string.Empty, message, null, confirmAction, LocalizationText.CANCEL_UPCASE, LocalizationText.OK_UPCASE)
				);
			}
		}
	}
}
