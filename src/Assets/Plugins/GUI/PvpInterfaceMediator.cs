/*
 * Mediator for the PvP interface view. It hides the view when the exit battle scene signal fires,
 * and it restarts the view's game speed refresh coroutine whenever the pause game time signal
 * reports an unpause. Listeners are added before view.Init and removed in OnRemove, which
 * OnDestroy also calls.
 */
using drataTo.Utils;
using no.mad.common;
using rot.main.@event;
using rot.main.facebook;
using rot.main.input;
using rot.main.logic.network;
using rot.main.signals;
using rot.main.gamestate;
using rot.main.view;
using rot.main.logic.entitysystem;
using strange.extensions.mediation.impl;
using rot.utils;
using rot.main.logic;
using rot.main.data.config;
using rot.main.data.model;
using manager;
using rot.main.logic.constant;
using rot.main.data.iap;
using rot.main.data;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.mediator
{
    public class PvpInterfaceMediator : Mediator
    {
        public PvpInterfaceMediator()
        {
        }

        [Inject]
        public PvpInterfaceView view { get; set; }

        [Inject]
        public ExitBattleSceneSignal exitSignal { get; set; }

        [Inject]
        public PauseGameTimeSignal pauseGameTimeSignal { get; set; }

        public override void OnRegister()
        {
            // Both listeners are added before Init, so a dispatch made while Init runs would
            // already reach Hide or RefreshGameSpeed.
            exitSignal.AddListener(Hide);
            pauseGameTimeSignal.AddListener(RefreshGameSpeed);

            view.Init();
        }

        public override void OnRemove()
        {
            exitSignal.RemoveListener(Hide);
            pauseGameTimeSignal.RemoveListener(RefreshGameSpeed);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        void Hide()
        {
            view.Hide();
        }

        void RefreshGameSpeed(bool isPause)
        {
            // A pause (isPause true) is ignored; only resuming refreshes the speed.
            if (!isPause)
            {
                // Unity cannot start a coroutine on an inactive GameObject, so the refresh is
                // skipped while the interface is not active in the hierarchy.
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(view.RefreshGameSpeed());
                }
            }
        }
    }
}
