// Given to a notification popup shown from the popup notify queue: it runs onContinueQueue when closed so the next
// notification shows, or onBreakQueue when the player leaves for another screen.
public class ShowPopupNotifyParameter
{
	public EventDelegate onContinueQueue;
	public EventDelegate onBreakQueue;

	public ShowPopupNotifyParameter()
	{
		onContinueQueue = new EventDelegate();
		onBreakQueue = new EventDelegate();
	}

	public ShowPopupNotifyParameter(EventDelegate onContinueQueue, EventDelegate onBreakQueue)
	{
		this.onContinueQueue = onContinueQueue ?? new EventDelegate();
		this.onBreakQueue = onBreakQueue ?? new EventDelegate();
	}
}
