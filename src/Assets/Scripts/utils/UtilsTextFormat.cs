// Utils: a label shown in a TextFormatData's colour and letter case.
public static partial class Utils
{
	public static void ShowText(UILabel label, TextFormatData format, string text)
	{
		if (label == null)
		{
			return;
		}
		if (format == null)
		{
			label.text = text;
			return;
		}
		label.text = ShowText(format.labelType, text);
		label.color = format.color;
	}
}
