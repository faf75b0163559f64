using System.Collections.Generic;

// The tips the notification system shows in the chat, one after the other.
public class ToolTipConfig
{
	public Dictionary<string, ToolTipData> toolTips = new Dictionary<string, ToolTipData>();
	private int next;

	public ToolTipData GetToolTipData()
	{
		if (toolTips == null || toolTips.Count == 0)
		{
			return new ToolTipData();
		}
		List<ToolTipData> list = new List<ToolTipData>(toolTips.Values);
		list.Sort((a, b) => a.id.CompareTo(b.id));
		ToolTipData data = list[next % list.Count];
		next = (next + 1) % list.Count;
		return data;
	}
}
