namespace rot.net.model.send
{
	public class SendSlotMachineDoSpin : BaseReqModel
	{
		public SendSlotMachineDoSpin() : base(CmdId.SLOT_MACHINE_DO_SPIN)
		{
		}
	}
}
