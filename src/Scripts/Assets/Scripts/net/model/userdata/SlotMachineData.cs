namespace Assets.Scripts.net.model.userdata
{
	// The player's slot machine state as the server sends it.
	public class SlotMachineData
	{
		public string luckyCoin = "0";
		public int sessionsCountOfDay;
		public int freeSpinRemainingOfDay;
		public SlotMachineSessionData sessionData = new SlotMachineSessionData();

		public int GetLuckyCoin()
		{
			int coins;
			return int.TryParse(luckyCoin, out coins) ? coins : 0;
		}

		public void AddLuckyCoin(int quantity)
		{
			luckyCoin = (GetLuckyCoin() + quantity).ToString();
		}
	}
}
