namespace Assets.Scripts.net.model.userdata
{
	// One slot machine session: the period's wheel it spins, the spins made and the rewards (ids) received.
	public class SlotMachineSession
	{
		public int period;
		public int spinCount;
		public int[] receivedRewards = new int[0];
	}
}
