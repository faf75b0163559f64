/*
 * Relays an opponent selection from ArenaOpponentView, which carries the opponent ID string,
 * onward as SendPvpStartSignal. The listener is attached on register and detached in OnRemove,
 * which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;


namespace rot.main.view
{
	public class ArenaOpponentMediator : Mediator 
	{
		[Inject]
		public ArenaOpponentView view{get;set;}
		[Inject]
		public SendPvpStartSignal sendPvpStartSignal {get;set;}

		public override void OnRegister()
		{
			view.slectOpponent.AddListener (SendPvpStartSignal);
		}
		public override void OnRemove()
		{
			view.slectOpponent.RemoveListener (SendPvpStartSignal);
		}
		void OnDestroy()
		{
			OnRemove ();
		}
		void SendPvpStartSignal(string opponentID)
		{
			sendPvpStartSignal.Dispatch (opponentID);
		}
	}
}
