namespace Assets.Scripts.net.model.userdata
{
	// The player's slot machine state as the server sends it.
	public class SlotMachineData
	{
		public int luckyCoin;
		public int sessionsCountOfDay;
		public int freeSpinRemainingOfDay;

		public int GetLuckyCoin()
		{
			return luckyCoin;
		}

		public void AddLuckyCoin(int quantity)
		{
			luckyCoin += quantity;
		}
	}
}
