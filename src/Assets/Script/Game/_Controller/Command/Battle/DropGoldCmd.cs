using drataTo.Utils.Core;
using rot.net.model;

namespace rot.command
{
	// Gold a fallen enemy dropped: it joins what the battle has gathered for the result screen.
	public class DropGoldCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public int gold { get; set; }

		public override void Execute()
		{
			TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
			if (collected == null || gold <= 0)
				return;
			ItemInfo item = new ItemInfo();
			item.type = ItemInfo.Type.Gold;
			item.quantity = gold;
			collected.AddCollectedRewards(new ItemInfo[] { item });
		}
	}
}
