/*
 * Part of the main signal context. postBindings and Launch defer to the SignalContext base, and
 * GetPaymentService creates a new GooglePlayPaymentService on every call.
 */
using drataTo.Utils;
using no.mad.common;
using rot.command;
using rot.main;
using rot.main.@event;
using rot.main.facebook;
using rot.main.logic;
using rot.main.mediator;
using rot.main.input;
using rot.main.logic.network;
using manager;
using rot.main.signals;
using rot.main.gamestate;
using rot.main.view;
using rot.utils;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using rot.main.logic.entitysystem;
using strange.extensions.mediation.impl;
using rot.main.metrics;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main
{
    public partial class MainContext : SignalContext
    {
        protected override void postBindings()
        {
            base.postBindings();
        }

        public override void Launch()
        {
            base.Launch();
        }

        /// <summary>
        /// Each call returns a fresh instance, so a caller that needs one shared payment service
        /// must keep the instance it gets.
        /// </summary>
        public IPaymentService GetPaymentService()
        {
            return new GooglePlayPaymentService();
        }
    }
}
