/*
 * Stores a new arena rank pushed by the server in both the user's PvP data and the arena cache, so
 * both hold the same value.
 */
using UnityEngine;
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;

using Sfs2X.Entities.Data;
using rot.main.signals;
using rot.utils;
using rot.config;
using rot.main;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
    public class OnPvpUpdateRankCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }

        public OnPvpUpdateRankCommand()
        {
        }

        public override void Execute()
        {
			int newRank = obj.GetInt("newRank");

            Service.Get<UserData>().pvpData.currentRank = newRank;
			Service.Get<rot.main.datamanager.ArenaCacheData> ().SetUpdateNewRank (newRank);
        }
    }
}
