/*
 * Mediator that subscribes an empty handler to the social-binding signal on register and removes
 * it on remove; OnDestroy also calls OnRemove.
 */
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.mediation.impl;

namespace rot.main.login
{
	public class UserBindingPopupMediator : Mediator
	{
		[Inject]
		public UserBindingPopup view {get;set;}
		[Inject]
		public OnBindSocialAccountSignal OnBindSocialAccountSignal {get;set;}
		
		public override void OnRegister()
		{
			OnBindSocialAccountSignal.AddListener(OnBindingSuccess);
		}
		
		public override void OnRemove()
		{
			OnBindSocialAccountSignal.RemoveListener(OnBindingSuccess);
		}
		
		private void OnDestroy()
		{
			OnRemove();
		}
		
		private void OnBindingSuccess(ISFSObject obj)
		{
		}
	}		
}
