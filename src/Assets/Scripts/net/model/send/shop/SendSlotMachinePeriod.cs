namespace rot.net.model.send
{
	public class SendSlotMachinePeriod : BaseReqModel
	{
		public SendSlotMachinePeriod() : base(CmdId.SLOT_MACHINE_PERIOD)
		{
		}
	}
}
