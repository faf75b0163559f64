using strange.extensions.mediation.impl;

namespace rot.main.defense {
    // A part of the defense mode screen that follows the chosen difficulty: the mediator calls ChangeDifficulty on
    // OnChangeDefenseModeDifficultySignal; curDifficulty is the one shown, OnChangeDifficulty redraws the part.
    public abstract class AbsDefenseModeView : View {
        protected DefenseModeDifficulty curDifficulty;

        public void ChangeDifficulty(DefenseModeDifficulty difficulty) {
            curDifficulty = difficulty;
            OnChangeDifficulty(difficulty);
        }

        protected abstract void OnChangeDifficulty(DefenseModeDifficulty difficulty);
    }
}
