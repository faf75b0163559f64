/*
 * Receives the status reply for reading a mine defense record and takes no action on it.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{

    public class OnMiningReadDefenseRecordStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
        }
    }
}
