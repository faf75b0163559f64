/*
 * Connects ArenaPopup to the signal system. A change of arena team selection re-runs popup.Show,
 * and the popup's refresh signal is forwarded to SendPvpFindOpponentsSignal. Both listeners are
 * removed in OnRemove, which OnDestroy also calls.
 */
using drataTo.Utils.Core;

using rot.main.signals;
using strange.extensions.signal.impl;
using rot.main.datamanager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class ArenaPopupMediator:Mediator
	{
		[Inject]
		public ArenaPopup popup{get;set;}
		[Inject]
		public OnChangeArenaTeamSelectSignal onChangeArenaTeamSelect{get;set;}
		[Inject]
		public SendPvpFindOpponentsSignal sendPvpFindOpponentsSignal{get;set;}
			
		public override void OnRegister ()
		{
			onChangeArenaTeamSelect.AddListener (popup.Show);
			popup.refreshOpponentSignal.AddListener (sendPvpFindOpponentsSignal.Dispatch);
		}
		public override void OnRemove ()
		{
			onChangeArenaTeamSelect.RemoveListener (popup.Show);
			popup.refreshOpponentSignal.RemoveListener (sendPvpFindOpponentsSignal.Dispatch);
		}
		void OnDestroy ()
		{
			OnRemove ();
		}
	}
}
