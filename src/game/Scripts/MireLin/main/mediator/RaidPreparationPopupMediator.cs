using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// The raid buttons: one raid, or as many as the popup counts, each paid with a raid ticket; without a ticket the
	// player is told so.
	public class RaidPreparationPopupMediator : Mediator
	{
		[Inject]
		public RaidPreparationPopup view { get; set; }

		public override void OnRegister()
		{
			view.raidOnceBtn.clickSignal.AddListener(RaidOnce);
			view.raidMultipleBtn.clickSignal.AddListener(RaidMultiple);
			view.closeBtn.clickSignal.AddListener(view.BackPopup);
		}

		public override void OnRemove()
		{
			view.raidOnceBtn.clickSignal.RemoveListener(RaidOnce);
			view.raidMultipleBtn.clickSignal.RemoveListener(RaidMultiple);
			view.closeBtn.clickSignal.RemoveListener(view.BackPopup);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void RaidOnce()
		{
			if (!HasTicket())
				return;
			view.Hide();
			int dungeonId = Service.Get<DungeonData>().CurrentDungeon.id;
			Service.Get<SignalManager>().sendUsingRaidTicketRequestSignal.Dispatch(new SendUsingRaidTicketObject(dungeonId, CmdId.USE_RAID_TICKET.ToString()));
		}

		private void RaidMultiple()
		{
			if (!HasTicket())
				return;
			int count = view.GetMultipleCount();
			if (count <= 0)
				return;
			view.Hide();
			int dungeonId = Service.Get<DungeonData>().CurrentDungeon.id;
			Service.Get<SignalManager>().sendUseMultipleRaidTicketSignal.Dispatch(
				new SendUsingMultipleRaidTicketObject(dungeonId, CmdId.USE_MULTIPLE_RAID_TICKET.ToString(), count));
		}

		private bool HasTicket()
		{
			if (Service.Get<UserData>().numOfRaidTickets > 0)
				return true;
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_RAID, LocalizationText.OK));
			return false;
		}
	}
}
