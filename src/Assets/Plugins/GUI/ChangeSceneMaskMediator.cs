/*
 * Connects the scene mask view to two injected signals: a fade signal whose bool chooses between
 * fading in and fading out, and a flash signal that plays the view's flash. The view is
 * initialised first, and then both listeners are added on register. They are removed in OnRemove,
 * which OnDestroy also calls, so neither signal keeps a handler for a destroyed mask.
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
    public class ChangeSceneMaskMediator : Mediator
    {
        public ChangeSceneMaskMediator()
        {
        }

        [Inject]
        public ChangeSceneMaskView view { get; set; }

        [Inject]
        public FadeSceneSignal fadeSignal { get; set; }

        [Inject]
        public FlashScreenSignal flashSignal { get; set; }

        public override void OnRegister()
        {
            // Init runs before any listener is added, so a dispatch can only reach a view that is
            // already set up.
            view.Init();

            fadeSignal.AddListener(Show);
            flashSignal.AddListener(Flash);
        }

        public override void OnRemove()
        {
            fadeSignal.RemoveListener(Show);
            flashSignal.RemoveListener(Flash);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        /// <summary>
        /// A true value calls FadeIn with 2f, and false calls FadeOut with 1f.
        /// </summary>
        void Show(bool val)
        {
            if (val)
            {
                view.FadeIn(2f);
            }
            else
            {
                view.FadeOut(1f);
            }
        }

        void Flash()
        {
            view.Flash();
        }
    }
}
