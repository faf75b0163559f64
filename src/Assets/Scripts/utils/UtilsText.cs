using UI.Huds;

// Utils: label text forms.
public static partial class Utils
{
	public static string FirstLetterToUpper(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return text;
		}
		return char.ToUpper(text[0]) + text.Substring(1).ToLower();
	}

	public static string ShowText(LabelType type, string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return text;
		}
		switch (type)
		{
			case LabelType.FIRT_LETTER_TO_UPPER: return FirstLetterToUpper(text);
			case LabelType.ALL_UPPER: return text.ToUpper();
			case LabelType.BOLD: return "[b]" + text + "[/b]";
			case LabelType.ITALIC: return "[i]" + text + "[/i]";
			default: return text;
		}
	}
}
