// A popup button: its caption and what a click runs (null: nothing).
public class ButtonDelegate
{
	public string text;
	public EventDelegate onClick;

	public ButtonDelegate(string text, EventDelegate onClick)
	{
		this.text = text;
		this.onClick = onClick;
	}
}
