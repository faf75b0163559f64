using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class LeaderSkillCamMediator : Mediator
	{
		[Inject]
		public LeaderSkillCamView view { get; set; }

		[Inject]
		public FocusSkillSignal focusSignal { get; set; }

		public override void OnRegister()
		{
			focusSignal.AddListener(view.Play);
			view.Init();
		}

		public override void OnRemove()
		{
			focusSignal.RemoveListener(view.Play);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
