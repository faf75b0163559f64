/*
 * Keeps the guild data view current by calling its UpdateData whenever guild info is edited, the
 * guild's total coins change, or either the Gm or the member level-up signal arrives. All four
 * listeners are removed in OnRemove, which OnDestroy also calls so that none outlive the object.
 */
using rot.main.datamanager;
using rot.main.guild;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
    public class GuildDataMediator : Mediator
    {
        [Inject]
        public GuildDataView view { get; set; }

        [Inject] public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

        [Inject]
        public GmOnGuildLevelUpSignal gmOnGuildLevelUpSignal { get; set; }

        [Inject]
        public MemberOnGuildLevelUpSignal memberOnGuildLevelUpSignal { get; set; }

        public override void OnRegister()
        {
            this.gmOnEditGuildInfoSignal.AddListener(this.view.UpdateData);
            this.updateGuildTotalCoinSignal.AddListener(this.view.UpdateData);
            this.gmOnGuildLevelUpSignal.AddListener(this.view.UpdateData);
            this.memberOnGuildLevelUpSignal.AddListener(this.view.UpdateData);
        }

        public override void OnRemove()
        {
            this.gmOnEditGuildInfoSignal.RemoveListener(this.view.UpdateData);
            this.updateGuildTotalCoinSignal.RemoveListener(this.view.UpdateData);
            this.gmOnGuildLevelUpSignal.RemoveListener(this.view.UpdateData);
            this.memberOnGuildLevelUpSignal.RemoveListener(this.view.UpdateData);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
