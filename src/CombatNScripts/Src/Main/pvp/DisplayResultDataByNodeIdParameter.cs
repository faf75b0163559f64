namespace rot.main.signals
{
	// How a crusade battle on an island ended (END_CRUSADE): the island, won or lost, and whether it hit the bingo.
	public class DisplayResultDataByNodeIdParameter
	{
		public int nodeId;
		public bool isWin;
		public bool isBingo;

		public DisplayResultDataByNodeIdParameter(int nodeId, bool isWin, bool isBingo)
		{
			this.nodeId = nodeId;
			this.isWin = isWin;
			this.isBingo = isBingo;
		}
	}
}
