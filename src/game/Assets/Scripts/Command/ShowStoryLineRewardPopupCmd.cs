using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.story;
using strange.extensions.command.impl;

// Shows the rewards of the story step just done (StoryLineRewardManager holds them) and claims them; onClosed runs
// when the player closed the gifts.
public class ShowStoryLineRewardPopupCmd : Command
{
	[Inject]
	public EventDelegate onClosed { get; set; }

	public override void Execute()
	{
		StoryLineRewardManager manager = Service.Get<StoryLineRewardManager>();
		if (manager == null || !manager.HasStoryReward())
		{
			if (onClosed != null)
			{
				onClosed.Execute();
			}
			return;
		}
		List<GiftInfo> rewards = manager.GetRewards();
		manager.ClaimReward();
		Service.Get<SignalManager>().showReceiveGiftPopupWithFollowedSignal.Dispatch(rewards, onClosed ?? new EventDelegate(), UISfx.EVENT_CLAIM_REWARD);
	}
}
