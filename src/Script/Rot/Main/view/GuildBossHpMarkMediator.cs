/*
 * When the setup signal fires, passes the boss's initial hp to the hp mark view as a fraction of
 * max hp.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class GuildBossHpMarkMediator : Mediator
    {
        [Inject]
        public GuildBossHpMarkView view { get; set; }
        [Inject]
        public SetupGuildBossInitHpSignal initHpSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            initHpSignal.AddListener(InitHp);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            initHpSignal.RemoveListener(InitHp);
        }

        /// <summary>
        /// With 4000 current and 8000 max hp, the view receives 0.5.
        /// </summary>
        private void InitHp(GuildBossInitHpParameter param)
        {
            view.InitHp(param.curHp / param.maxHp);
        }
    }
}
