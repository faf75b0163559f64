/*
 * Forwards summon and unsummon signals straight to the members' info view. The view's own methods
 * are the listeners, so they are removed in OnRemove before the base cleanup runs.
 */
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using rot.main.view;
using rot.main.signals;

namespace rot.main.mediator
{
	public class MembersCurrentInfoMediator : Mediator
	{
		[Inject]
		public MembersCurrentInfoView view { get; set; }

		[Inject]
		public OnSummonMemberSignal summonSignal { get; set; }
		[Inject]
		public OnUnsummonSignal unsumSignal { get; set; }

		public override void OnRegister()
		{
			summonSignal.AddListener(view.OnSummon);
			unsumSignal.AddListener(view.OnUnsummon);
		}
		public override void OnRemove()
		{
			summonSignal.RemoveListener(view.OnSummon);
			unsumSignal.RemoveListener(view.OnUnsummon);

			base.OnRemove();
		}
	}
}
