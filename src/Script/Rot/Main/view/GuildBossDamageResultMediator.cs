/*
 * Feeds guild boss damage results to the result view: the view's SetResult is added as a listener
 * on the update signal when registered, and removed on remove or when the object is destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.guild;

namespace rot.main.mediator
{
    public class GuildBossDamageResultMediator : Mediator
    {
        [Inject]
        public GuildBossDamageResultView view { get; set; }
        [Inject]
        public OnUpdateGuildBossDamageResultSignal updateSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            updateSignal.AddListener(view.SetResult);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            updateSignal.RemoveListener(view.SetResult);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
