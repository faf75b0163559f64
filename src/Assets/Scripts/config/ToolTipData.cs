// One tip the chat shows now and then (a localization key).
public class ToolTipData
{
	public int id;
	public string contentLocalize = string.Empty;
}
