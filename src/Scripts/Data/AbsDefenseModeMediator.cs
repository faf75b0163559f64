using strange.extensions.mediation.impl;

namespace rot.main.defense {
    // Redraws a defense mode part when the difficulty changes (OnChangeDefenseModeDifficultySignal).
    public abstract class AbsDefenseModeMediator : Mediator {
        [Inject]
        public OnChangeDefenseModeDifficultySignal onChangeDefenseModeDifficultySignal { get; set; }

        protected abstract AbsDefenseModeView GetView();

        public override void OnRegister() {
            onChangeDefenseModeDifficultySignal.AddListener(GetView().ChangeDifficulty);
        }

        public override void OnRemove() {
            onChangeDefenseModeDifficultySignal.RemoveListener(GetView().ChangeDifficulty);
        }
    }
}
