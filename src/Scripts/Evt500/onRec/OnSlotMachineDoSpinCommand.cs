/*
 * Handles a slot machine spin reply. The new slot machine data replaces the user's copy, and the
 * popup bound as SlotMachinePopup is told to spin to rewardId. The spin count of the ongoing
 * session is then tracked. The parsed result item is only logged here.
 */
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;
using LitJson2;


namespace rot.command.Network.receive {

	public class OnSlotMachineDoSpinCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            ISFSObject slotMachineData = obj.GetSFSObject("slotMachineData");
            SlotMachineData data = JsonMapper.ToObject<SlotMachineData>(ISFSObjectSerializer.ToJson(slotMachineData));
            ISFSObject res = obj.GetSFSObject("result");
            net.model.ItemInfo result = JsonMapper.ToObject<net.model.ItemInfo>(ISFSObjectSerializer.ToJson(res));
            int rewardID = obj.GetInt("rewardId");

            GameLog.NetworkPacketLog("slot machine do spin", obj);
            GameLog.Log("slot machine data", data);
            GameLog.Log("result", result);

            // The data is stored before the spin starts and before spinCount is read from it for
            // tracking.
            Service.Get<UserData>().slotMachineData = data;
            SlotMachinePopup slotMachinePopup = injectionBinder.GetInstance<SlotMachinePopup>("SlotMachinePopup");
            slotMachinePopup.DoSpin(rewardID);

            aw.trackWheelOfFortune(data.sessionData.GetOngoingSession().spinCount);
        }
	}
}
