/*
 * Applies a server reset of the slot machine session. The "slotMachineData" sub-object is
 * converted to JSON, mapped onto SlotMachineData and stored on the shared user data. After that,
 * the popup is reset and the reset sound plays.
 */
namespace rot.command.Network.receive
{
    using Assets.Scripts.net.model.userdata;
    using LitJson2;
    using drataTo.Utils;
    using Sfs2X.Entities.Data;
    using strange.extensions.command.impl;

    public class OnSlotMachineResetOngoingSessionCommand : Command
    {
        public override void Execute()
        {
            SlotMachineData data = JsonMapper.ToObject<SlotMachineData>(ISFSObjectSerializer.ToJson(this.obj.GetSFSObject("slotMachineData")));
            GameLog.NetworkPacketLog("on slot machine reset ongoing session", this.obj);
            GameLog.Log("slot machine data", data);
            Core.Service.Get<UserData>().slotMachineData = data;
            // The popup is fetched from the injection binder by the name binding
            // "SlotMachinePopup" and is not created here.
            SlotMachinePopup instance = base.injectionBinder.GetInstance<SlotMachinePopup>("SlotMachinePopup");
            instance.Reset();
            SoundManager.Get().PlaySfx(UISfx.WOF_RESET, false, false);
        }

        [Inject]
        public ISFSObject obj { get; set; }
    }
}
