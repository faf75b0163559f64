namespace Assets.Scripts.net.model.userdata
{
	// The player's slot machine sessions of the day; the last one is the one going on.
	public class SlotMachineSessionData
	{
		public SlotMachineSession[] sessions = new SlotMachineSession[0];

		public SlotMachineSession GetOngoingSession()
		{
			if (sessions == null || sessions.Length == 0)
			{
				return new SlotMachineSession();
			}
			return sessions[sessions.Length - 1];
		}
	}
}
