// A popup button: its caption, what a click runs (null: nothing) and whether it can be pressed.
public class ButtonDelegate
{
	public string tittle;
	public EventDelegate onClickDelegate;
	public bool isActiveButton = true;

	public ButtonDelegate(string tittle, EventDelegate onClickDelegate)
	{
		this.tittle = tittle;
		this.onClickDelegate = onClickDelegate;
	}
}
