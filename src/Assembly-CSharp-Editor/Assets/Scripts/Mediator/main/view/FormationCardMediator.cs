/*
 * Sends a formation card's add, switch and dismiss requests on to the rest of the app. OnRegister
 * hooks the three view signals to the private handlers. Each handler reads
 * showTeamFormationParameter.checkServer from GameStaticData at the moment of the event. When it
 * is true, the handler dispatches the parameter on the matching injected signal; otherwise it uses
 * the matching quick signal on SignalManager. OnRemove detaches the same three handlers, and
 * OnDestroy calls OnRemove as well.
 */
using drataTo.Service.DataManager;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using rot.main.datamanager;
using rot.sharelib.dataManager.user;
using strange.extensions.mediation.impl;
using UnityEngine;
namespace rot.main.view
{
	public class FormationCardMediator : Mediator
	{
		[Inject]
		public FormationCard view { get;  set; }

		[Inject]
		public SendHeroAddSignal sendHeroAddSignal {get; set;}

		[Inject]
		public SendHeroSwitchSignal sendHeroSwitchSignal {get; set;}

		[Inject]
		public SendHeroDismissSignal sendHeroDismissSignal {get; set;}

		public override void OnRegister ()
		{
			view.sendHeroAddSignal.AddListener (SendHeroAddSignal);
			view.sendHeroDismissSignal.AddListener (SendHeroDismissSignal);
			view.sendHeroSwitchSignal.AddListener (SendHeroSwitchSignal);
		}

		public override void OnRemove ()
		{
			view.sendHeroAddSignal.RemoveListener (SendHeroAddSignal);
			view.sendHeroDismissSignal.RemoveListener (SendHeroDismissSignal);
			view.sendHeroSwitchSignal.RemoveListener (SendHeroSwitchSignal);
		}

		/// <summary>
		/// The flag is read on every call and never cached, so a change to checkServer affects the
		/// next card action.
		/// </summary>
		private void SendHeroAddSignal(SendHeroAddObject parameter) {
			if(Service.Get<GameStaticData>().showTeamFormationParameter.checkServer) {
				sendHeroAddSignal.Dispatch(parameter);
			} else {
				Service.Get<SignalManager>().quickHeroAddToTeamSignal.Dispatch(parameter);
			}
		}

		private void SendHeroSwitchSignal(SendHeroSwitchObject paramater) {
			if(Service.Get<GameStaticData>().showTeamFormationParameter.checkServer) {
				sendHeroSwitchSignal.Dispatch(paramater);
			} else {
				Service.Get<SignalManager>().quickHeroSwitchSIgnal.Dispatch(paramater);
			}
		}

		private void SendHeroDismissSignal(SendHeroDismissObject paramater) {
			if(Service.Get<GameStaticData>().showTeamFormationParameter.checkServer) {
				sendHeroDismissSignal.Dispatch(paramater);
			} else {
				Service.Get<SignalManager>().quickHeroDismissSignal.Dispatch(paramater);
			}
		}
		
		/// <summary>
		/// Detaches the view listeners when the GameObject is destroyed, in addition to the
		/// framework's own OnRemove call.
		/// </summary>
		void OnDestroy ()
		{
			OnRemove ();
		}
	}
}
