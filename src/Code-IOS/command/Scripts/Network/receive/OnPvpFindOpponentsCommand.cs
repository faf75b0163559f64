/*
 * Turns the found PvP opponents into ArenaOpponentData and drops any entry whose id equals the
 * current user's id. The rest are cached in ArenaCacheData, and the arena popup is opened.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using rot.net;

using rot.main.signals;
using rot.main;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using rot.net.model;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
    public class OnPvpFindOpponentsCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }

        public OnPvpFindOpponentsCommand()
        {
        }

        public override void Execute()
        {
            RecPvpFindOpponents data = new RecPvpFindOpponents(obj);
			GameLog.Log ("recPvpFindOpponent", data);

            List<ArenaOpponentData> transferdData = new List<ArenaOpponentData>();
            for (var i = 0; i < data.opponents.Length; i++)
            {
                var transferd = Transfer(data.opponents[i]);

                // preventing arena opponent data so it doesn't contain the current user
                if(transferd.id != Service.Get<UserData>().userId)
                    transferdData.Add(transferd);
            }
				
            // The filtered list can be empty, for example when the only opponent returned is the
            // user; it is cached and the popup opens anyway.
            Service.Get<ArenaCacheData>().CacheOpponentDatas(transferdData);
            Service.Get<SignalManager>().showArenaPopupSignal.Dispatch();
        }

        /// <summary>
        /// winCount is set through an object initializer after the constructor arguments are copied
        /// across.
        /// </summary>
        ArenaOpponentData Transfer(OpponentData data)
        {
            return new ArenaOpponentData(data.id, data.fullName, data.avatar, data.level, data.rank, data.heroes, data.formation)
            {
                winCount = data.winCount
            };
        }
       
    }
}
