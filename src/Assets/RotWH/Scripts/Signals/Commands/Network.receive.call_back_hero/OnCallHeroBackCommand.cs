/*
 * Handles the reply to calling a hero back from the guild inn. It removes the hero paper with the
 * given id from the joined guild and sets the player's guild coin total. It then shows a gift
 * popup for the guild coin gained and asks both the rent and borrow views to refresh.
 */
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.main.guild;
using rot.main.messages;
using rot.main.signals;
using rot.main.view;
using rot.net;
using rot.net.model.send;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnCallHeroBackCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal {get;set;}

        [Inject]
        public ShowCollectGiftPopupSignal showGiftSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]call hero back", obj);

            String paperId = obj.GetUtfString("paperId");
            int hiringCount = obj.GetInt("hiringCount");
            long addeduserGC = obj.GetLong("addedUserGuildCoin");
            long curUserGC = obj.GetLong("currentUserGuildCoin");

            Service.Get<UserData>().userGuildData.joinedGuild.RemoveHeroPaper(paperId);
            
            Service.Get<UserData>().UpdateGuildCoin(curUserGC);

            List<GiftInfo> rewards = new List<GiftInfo>();
            // The popup shows the added amount, while the stored total comes from the separate
            // current value. The added long is narrowed to int for GiftInfo.
            rewards.Add(new GiftInfo(GiftType.GC, (int)addeduserGC, string.Empty));

            showGiftSignal.Dispatch(new CollectGiftParameter(rewards, LocalizationText.CONGRATS_YOU_GOT, null, null, false));
            
            // Both inn lists are refreshed after the data change, so they read the paper's
            // removal.
            refreshRentSignal.Dispatch();
            refreshBorrowSignal.Dispatch();
        }
    }
}
