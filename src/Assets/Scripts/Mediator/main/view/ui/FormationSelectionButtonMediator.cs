/*
 * Redraws the formation selection button each time OnChangeTeamFormationIdSuccess fires.
 * view.UpdateData is added as a listener on register and removed on remove or destroy.
 */
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model.send;
using rot.sharelib.dataManager.user;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class FormationSelectionButtonMediator : Mediator
	{
		[Inject]
		public FormationSelectionButtonView view { get;  set; }
		
		[Inject]
		public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess {get; set;}
		
		public override void OnRegister ()
		{
			// Every button that has this mediator listens, so after one change each of them
			// redraws its own selected or unselected look.
			onChangeTeamFormationIdSuccess.AddListener (view.UpdateData);
		}
		
		public override void OnRemove ()
		{
			onChangeTeamFormationIdSuccess.RemoveListener (view.UpdateData);
		}
		
		void OnDestroy ()
		{
			OnRemove ();
		}
	}
}
