using strange.extensions.mediation.impl;

namespace rot.main.defense
{
	public class DefenseModeBriefingMediator : Mediator
	{
		[Inject]
		public DefenseModeBriefingPopup view { get; set; }

		[Inject]
		public HideDefenseModeBriefingSignal hideDefenseModeBriefingSignal { get; set; }

		public override void OnRegister()
		{
			hideDefenseModeBriefingSignal.AddListener(view.Hide);
		}

		public override void OnRemove()
		{
			hideDefenseModeBriefingSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
