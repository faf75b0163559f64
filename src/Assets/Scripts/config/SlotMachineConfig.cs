using System.Collections.Generic;

namespace rot.config
{
	// The slot machine: the rewards of each period's wheel and the lucky coins each spin of a session costs.
	public class SlotMachineConfig
	{
		public Dictionary<string, SlotMachineRewardInfo> rewards = new Dictionary<string, SlotMachineRewardInfo>();
		public int[] spinFees = new int[0];

		public SlotMachineRewardInfo[] GetRewardsByPeriod(int period)
		{
			List<SlotMachineRewardInfo> list = new List<SlotMachineRewardInfo>();
			foreach (SlotMachineRewardInfo info in rewards.Values)
			{
				if (info.period == period) list.Add(info);
			}
			list.Sort((a, b) => a.id.CompareTo(b.id));
			return list.ToArray();
		}

		public SlotMachineRewardInfo GetRewardById(int id)
		{
			SlotMachineRewardInfo info;
			return rewards.TryGetValue(id.ToString(), out info) ? info : null;
		}

		// The fee of the n-th spin of a session (from 1); past the list, the last fee.
		public int GetSpinFee(int spinNumber)
		{
			if (spinFees == null || spinFees.Length == 0)
			{
				return 0;
			}
			int index = spinNumber - 1;
			if (index < 0) index = 0;
			if (index >= spinFees.Length) index = spinFees.Length - 1;
			return spinFees[index];
		}
	}
}
