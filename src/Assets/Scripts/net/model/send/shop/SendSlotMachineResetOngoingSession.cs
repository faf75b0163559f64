namespace rot.net.model.send
{
	public class SendSlotMachineResetOngoingSession : BaseReqModel
	{
		public SendSlotMachineResetOngoingSession() : base(CmdId.SLOT_MACHINE_RESET_ONGOING_SESSION)
		{
		}
	}
}
