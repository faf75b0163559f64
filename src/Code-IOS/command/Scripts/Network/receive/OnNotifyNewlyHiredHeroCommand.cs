/*
 * Handles a notice that a guild member hired a hero paper. The paper named by paperId in the
 * cached joined guild has its hiring count raised by one, and then both the inn rent and inn
 * borrow views are told to refresh.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.Common.Utils;
using rot.main.dungeonmanager.gamerule;
using rot.utils;
using rot.config;
using rot.net.model.receive;
using rot.main.guild;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyHiredHeroCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public OnRefreshGuildInnRentSignal refreshRentSignal {get;set;}

		[Inject]
		public OnRefreshGuildInnBorrowSignal refreshBorrowSignal {get;set;}

		public OnNotifyNewlyHiredHeroCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog ("[raw] notify newly hired hero", obj);
			string hirer = obj.GetUtfString("hirer");
			string paperId = obj.GetUtfString ("paperId");

			// Each notice adds exactly one, so a repeated notice is counted again.
			Service.Get<UserData>().userGuildData.joinedGuild.GetHeroPaper (paperId).AddHiringCount (1);

			refreshRentSignal.Dispatch ();
			refreshBorrowSignal.Dispatch ();
		}

    }
}
