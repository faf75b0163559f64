/*
 * Finishes an arena PvP battle. The parsed RecPvpEnd updates the player's rank, and a new
 * ArenaRecordData is built from it and from the cached opponent of the pending start request. The
 * win or lose count and the sound follow the result. Signals then set up the result view, finish
 * the battle and show the result popup, and the battle scene is left when a battle world exists.
 */
using UnityEngine;
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;

using rot.main;
using rot.main.signals;
using Artemis;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.dataManager;
using rot.utils;
using rot.config;
using rot.net;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
    public class OnPvpEndCommand : ExtensionResponseBaseCommand
    {
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }
		[Inject]
		public SetupPvPResultSignal dataSignal { get; set; }

        public OnPvpEndCommand()
        {
        }

        public override void Execute()
        {
			SoundManager.Get().fadeOutMusic(4f);

            RecPvpEnd data = packageProcessing.processReceivedPackage<RecPvpEnd>(obj);
			ArenaCacheData arenaCacheData = Service.Get<ArenaCacheData>();
			// The opponent is looked up by the id cached with the start request, not by anything
			// in the end packet.
			ArenaOpponentData arenaOpponentData = arenaCacheData.GetArenaOpponentData(cacheServerRequestData.GetStartPvpRequest());
            ArenaRecordData arenaRecordData = new ArenaRecordData();

            Service.Get<UserData>().pvpData.currentRank = data.currentRank;

            // Update arena rank
            arenaRecordData.result = data.result;
            // The rank change is current minus previous, so moving from rank 50 to rank 42 stores
            // -8.
            arenaRecordData.changeRank = data.currentRank - data.previousRank;
            arenaRecordData.opponentAvatarUrl = data.opponentAvatar;
            arenaRecordData.opponentName = data.opponentName;
			arenaRecordData.opponentId = arenaOpponentData.id;
            arenaRecordData.opponentLevel = data.opponentLevel;
            arenaRecordData.battleEndTime = Utils.GetCurrentTimeUTC().ToString();
			Service.Get<ArenaCacheData> ().AddRecordData (arenaRecordData);

            // Update arena statistic data
            if (data.result)
            {
				Service.Get<UserData> ().pvpData.winCount++;
				SoundManager.Get ().PlaySfx (UISfx.ARENA_WIN_RESULT);
            }
            else
            {
				Service.Get<UserData> ().pvpData.loseCount++;
                SoundManager.Get().PlaySfx(UISfx.ARENA_LOSE);
            }

            dataSignal.Dispatch(data);
			// finishBattleSignal receives 1 for a win and 0 for a loss.
			Service.Get<SignalManager>().finishBattleSignal.Dispatch(data.result?1:0, 0f);
			Service.Get<SignalManager>().popupResultSignal.Dispatch();

			if (Service.Get<EntityWorld>() != null)
			{
				Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
			}
				
		}

    }
}
