/*
 * Connects the donation popup to guild signals. A successful donation hides the popup and shows a
 * three-second tooltip, a total-coin update refreshes the guild coin label, and the re-show signal
 * reactivates the popup after a cancel or error dialog. Each listener added in OnRegister is
 * removed in OnRemove.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
	public class GuildDonationPopupMediator : Mediator
	{
		[Inject]
		public GuildDonationPopup view { get; set; }

		[Inject]
		public OnDonateGuildCoinSuccessSignal onDonateGuildCoinSuccessSignal{ get; set; }

		[Inject]
		public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

		[Inject]
		public ReShowGuildDonationPopupSignal reShowGuildDonationPopupSignal { get; set; }

		public override void OnRegister()
		{
			onDonateGuildCoinSuccessSignal.AddListener(Popup);
			updateGuildTotalCoinSignal.AddListener(view.UpdateGuildCoinText);
			reShowGuildDonationPopupSignal.AddListener(Show);
		}

		public override void OnRemove()
		{
			onDonateGuildCoinSuccessSignal.RemoveListener(Popup);
			updateGuildTotalCoinSignal.RemoveListener(view.UpdateGuildCoinText);
			reShowGuildDonationPopupSignal.RemoveListener(Show);
		}

		void Popup()
		{
			view.Hide();

			Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.DONATE_GUILD_COIN_SUCCESS, Vector3.zero, gameObject, 3));
		}

		void Show()
		{
			// Unity's object check is false once the mediator is destroyed, so a late re-show
			// signal does not touch a dead object.
			if(this)
			{
				NGUITools.SetActiveSelf(gameObject, true);
			}
		}
	}
}
