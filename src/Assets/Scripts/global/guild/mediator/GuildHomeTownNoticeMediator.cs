/*
 * Forwards notice-change signals to the notice panel so it can refresh its text, and unsubscribes
 * both on removal and, through OnDestroy, on destruction.
 */
using strange.extensions.mediation.impl;
using rot.main.view;
using UnityEngine;
using rot.main.datamanager;

namespace rot.main.guild
{
    public class GuildHomeTownNoticeMediator : Mediator
    {
        [Inject]
        public GuildHomeTownNoticeView view { get; set; }

        [Inject]
        public OnChangeGuildNoticeSignal onChangeGuildNoticeSignal { get; set; }

        public override void OnRegister()
        {
            onChangeGuildNoticeSignal.AddListener(view.OnChangeGuildNotice);
        }

        public override void OnRemove()
        {
            onChangeGuildNoticeSignal.RemoveListener(view.OnChangeGuildNotice);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
