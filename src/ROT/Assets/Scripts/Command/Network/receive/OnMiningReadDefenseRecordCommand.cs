/*
 * Marks a mine defense record as claimed after the server confirms it was read. It passes the
 * received key count and the current mine-attack key total to the read-record manager, then clears
 * the pending record id.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using Assets.Scripts.net.model.userdata;
using Assets.Scripts.UIViews.animation.lib;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMiningReadDefenseRecordCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            int receivedKeyCount = obj.GetInt("receivedKeyCount");
            int currentMineAttackKey = obj.GetInt("currentMineAttackKey");
            foreach (MineDefenseRecord defenseRecord in Service.Get<UserData>().miningData.defenseRecords)
            {
                // The first record whose id equals the cached request id is marked; if none
                // matches, nothing is marked, but the manager is still called.
                if (defenseRecord.id == Service.Get<CacheServerRequestData>().miningReadRecordId)
                {
                    defenseRecord.isClaimed = true;
                    break;
                }
            }
            Service.Get<MiningReadDefenseRecordManager>().Collected(receivedKeyCount, currentMineAttackKey);
            Service.Get<CacheServerRequestData>().miningReadRecordId = -1;
        }
    }
}
