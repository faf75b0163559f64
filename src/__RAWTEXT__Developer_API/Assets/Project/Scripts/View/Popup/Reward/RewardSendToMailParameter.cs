// What the "reward sent to your mail" popup shows: the gifts, what runs when it closes, and the sound it opens with.
using System.Collections.Generic;

public class RewardSendToMailParameter
{
	public List<GiftInfo> gifts;
	public EventDelegate onClose;
	public UISfx sfx;

	public RewardSendToMailParameter(List<GiftInfo> gifts, EventDelegate onClose, UISfx sfx)
	{
		this.gifts = gifts;
		this.onClose = onClose;
		this.sfx = sfx;
	}
}
