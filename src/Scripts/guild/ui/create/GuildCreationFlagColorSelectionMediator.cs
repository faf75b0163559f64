/*
 * Subscribes a flag color swatch to the change-color signal so its highlight follows whichever
 * color is chosen. The subscription is removed in OnRemove, which OnDestroy also calls.
 */
using rot.main.datamanager;
using rot.main.guild;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
    public class GuildCreationFlagColorSelectionMediator : Mediator
    {
        [Inject] public GuildCreationFlagColorSelection view { get; set; }

        [Inject] public ChangeGuildFlagColorSignal changeGuildFlagColorSignal { get; set; }

        public override void OnRegister()
        {
            this.changeGuildFlagColorSignal.AddListener(this.view.OnChangeFlagColor);
        }

        public override void OnRemove()
        {
            this.changeGuildFlagColorSignal.RemoveListener(this.view.OnChangeFlagColor);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
