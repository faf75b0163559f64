using drataTo.Utils.Core;
using rot.net.model;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	// A broken chest drops its item where it stood: the drop sound plays and the item joins what the battle has
	// collected (shown on the result; the server's answer at the end of the battle is what counts).
	public class DropDefenseItemCmd : Command
	{
		[Inject]
		public Vector3 position { get; set; }

		[Inject]
		public ItemInfo item { get; set; }

		public override void Execute()
		{
			if (item == null)
			{
				return;
			}
			Service.Get<TemporaryCollectedRewardData>().AddCollectedRewards(new ItemInfo[] { item });
			SoundManager.Get().PlaySfx(UISfx.DROP_COIN, false, false);
		}
	}
}
