/*
 * Feeds a skill button view with summon events. A summon request passes the hero and slot to the
 * view, and the summon-completed signal gives the new entity id only to the button whose slot
 * matches. Silence notices are relayed as on/off toggles keyed by id. Listeners are added before
 * the view's Init and removed in OnRemove, which OnDestroy also calls.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SkillButtonMediator : Mediator
    {
        [Inject]
        public SkillButtonView view { get; set; }

        [Inject]
        public SummonMemberSignal onAddMemberSignal { get; set; }

        [Inject]
        public OnSummonMemberSignal onAddMemberCompletedSignal { get; set; }

		[Inject]
		public PlaySilentNotiOnButton onSilentSignal {get;set;}

		[Inject]
		public StopSilentNotiOnButton onStopSilentSignal {get;set;}

        public override void OnRegister()
        {
            onAddMemberSignal.AddListener(OnWaitSkillActivate);
            onAddMemberCompletedSignal.AddListener(SetEntity);
			onSilentSignal.AddListener(OnSilent);
			onStopSilentSignal.AddListener(OnStopSilent);

            view.Init();
        }

        public override void OnRemove()
        {
            onAddMemberSignal.RemoveListener(OnWaitSkillActivate);
            onAddMemberCompletedSignal.RemoveListener(SetEntity);
			onSilentSignal.RemoveListener(OnSilent);
			onStopSilentSignal.RemoveListener(OnStopSilent);
        }

		private void OnDestroy()
		{
			OnRemove();
		}

        private void OnWaitSkillActivate(HeroData hero, int slot)
        {
            view.OnWaitSkillActivate(hero, slot);
        }

        /// <summary>
        /// The completed signal reaches every button, so the slot check leaves the other buttons
        /// unchanged; the float id is truncated to int, e.g. 12.0 becomes 12.
        /// </summary>
        private void SetEntity(float id, int teamSlot)
        {
            if (teamSlot == view.slot)
                view.SetEntityID((int)id);
        }

        private void OnSilent(int id)
        {
			view.ActivateSilent(id, true);
        }

        private void OnStopSilent(int id)
        {
			view.ActivateSilent(id, false);
        }
    }
}
