/*
 * Initialises the joystick view on register and hides it whenever the exit battle scene signal
 * fires. The listener is removed in OnRemove, and OnDestroy calls OnRemove too, so a destroyed
 * joystick is not left subscribed to the signal.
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
using rot.main.gamestate.configuration;
using UnityEngine;

namespace rot.main.mediator
{
    public class JoystickMediator : Mediator
    {
        public JoystickMediator()
        {
        }

        [Inject]
        public JoystickView view { get; set; }

        [Inject]
        public ExitBattleSceneSignal exitSignal { get; set; }

        public override void OnRegister()
        {
            // Init runs before the listener is added, so Hide is never reached on a view that has
            // not been set up.
            view.Init();
            exitSignal.AddListener(Hide);
        }

        public override void OnRemove()
        {
            exitSignal.RemoveListener(Hide);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        void Hide()
        {
            view.Hide();
        }
    }
}
