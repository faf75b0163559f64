/*
 * Connects signals to the boss health bar view. OnRegister subscribes to the crowd-control apply
 * and remove signals and to the guild boss initial-HP signal. OnRemove unsubscribes the same
 * three, and OnDestroy calls OnRemove too. CC events pass the target entity id, which lets the
 * view ignore targets other than the boss.
 */
using rot.main.signals;
using rot.main.view;
using UnityEngine;

namespace rot.main.mediator
{
    public class BossHealthBarMediator : strange.extensions.mediation.impl.Mediator
    {

        [Inject]
        public BossHealthBarView view { get; set; }
        [Inject]
        public OnApplyCCSignal ccSignal { get; set; }
        [Inject]
        public OnRemoveCCSignal rmCcSignal { get; set; }
        [Inject]
        public SetupGuildBossInitHpSignal initHpSignal { get; set; }

        public override void OnRegister()
        {
            ccSignal.AddListener(OnApplyCC);
            // The view method is added as a method group; the equal delegate built in OnRemove
            // lets RemoveListener find and detach it.
            rmCcSignal.AddListener(view.RemoveCC);
            initHpSignal.AddListener(InitHp);
        }


        public override void OnRemove()
        {
            ccSignal.RemoveListener(OnApplyCC);
            rmCcSignal.RemoveListener(view.RemoveCC);
            initHpSignal.RemoveListener(InitHp);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        void InitHp(GuildBossInitHpParameter param)
        {
            // Forwards the current and maximum HP; the view splits them across its stacked bars.
            view.ChangeHpBarValue(param.curHp, param.maxHp);
        }

        void OnApplyCC(OnApplyCCParameters param)
        {
            view.AddCC(param.target.Id, param.type);
        }
    }
}
