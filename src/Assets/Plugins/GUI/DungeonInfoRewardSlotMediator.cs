/*
 * Mediator for a dungeon reward slot. It hides the view on register, and on click it opens the
 * dungeon hero info popup for the slot's hero data, with false as the second argument.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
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
    public class DungeonInfoRewardSlotMediator : Mediator
    {
        public DungeonInfoRewardSlotMediator()
        {
        }

        [Inject]
        public DungeonInfoRewardSlotView view { get; set; }

        public override void OnRegister()
        {
            view.Hide();
        }

        void OnClick()
        {
            HeroCollectData data = view.GetData();
            // When GetData returns null the click does nothing, so the popup is never opened
            // without hero data.
            if (data != null)
            {
                Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(view.GetData(), false);
            }
        }
    }
}
