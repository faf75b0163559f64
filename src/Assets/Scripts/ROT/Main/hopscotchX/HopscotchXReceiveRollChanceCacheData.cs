using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.hopscotchX
{
	// The hopscotch roll chances received since the player last looked, by where they came from.
	public class HopscotchXReceiveRollChanceCacheData
	{
		private readonly Dictionary<ReceiveRollChanceSource, int> received = new Dictionary<ReceiveRollChanceSource, int>();

		public HopscotchXReceiveRollChanceCacheData()
		{
			Service.Set<HopscotchXReceiveRollChanceCacheData>(this);
		}

		public void Clear()
		{
			received.Clear();
		}
	}
}
