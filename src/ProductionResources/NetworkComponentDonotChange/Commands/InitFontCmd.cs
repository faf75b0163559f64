/*
 * Holds font helpers: MapFont points one Resources-loaded UIFont at another as its replacement,
 * and three lookups return a font resource path for a language. Execute has no body.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InitFontCmd : Command
{
    public InitFontCmd()
    {

    }

    public override void Execute()
    {
    }

    void MapFont(string originalPath, string newFontPath)
    {
		UIFont fontOrg = Resources.Load<UIFont>(originalPath);
		UIFont fontNew = Resources.Load<UIFont>(newFontPath);
        // If either font fails to load, the mapping is skipped and the original keeps its current
        // replacement.
        if (fontOrg != null && fontNew != null)
        {
			fontOrg.replacement = fontNew;
        }
    }

	/// <summary>
	/// English, Vietnam and any other language share the Arial set; Thailand and the two Chinese
	/// variants return their own font path, the same one from all three lookups, so Thailand always
	/// gives Atlases/ThailandFont.
	/// </summary>
	public string GetArialRegularFontPath(LanguageType languageType) {
		switch (languageType)
		{
			case LanguageType.English:
				return "Atlases/Arial2";
			case LanguageType.Vietnam:
				return "Atlases/Arial2";
			case LanguageType.Thailand:
				return "Atlases/ThailandFont";
			case LanguageType.SimplifiedChinese:
				return "Atlases/SimplifiedChineseFont";
			case LanguageType.TraditionalChinese:
				return "Atlases/TraditionalChineseFont";
			default:
				return "Atlases/Arial2";
		}
	}
	/// <summary>
	/// Same mapping as the regular lookup, but with the bold Arial font for the default languages.
	/// </summary>
	public string GetArialBoldFontPath(LanguageType languageType) {
		switch (languageType)
		{
			case LanguageType.English:
				return "Atlases/ArialBold2";
			case LanguageType.Vietnam:
				return "Atlases/ArialBold2";
			case LanguageType.Thailand:
				return "Atlases/ThailandFont";
			case LanguageType.SimplifiedChinese:
				return "Atlases/SimplifiedChineseFont";
			case LanguageType.TraditionalChinese:
				return "Atlases/TraditionalChineseFont";
			default:
				return "Atlases/ArialBold2";
		}
	}
	public string GetHpFrizHeavyFontPath(LanguageType languageType) {
		switch (languageType)
		{
			case LanguageType.English:
				return "Atlases/FrizHeavyFont2";
			case LanguageType.Vietnam:
				return "Atlases/FrizHeavyFont2";
			case LanguageType.Thailand:
				return "Atlases/ThailandFont";
			case LanguageType.SimplifiedChinese:
				return "Atlases/SimplifiedChineseFont";
			case LanguageType.TraditionalChinese:
				return "Atlases/TraditionalChineseFont";
			default:
				return "Atlases/FrizHeavyFont2";
		}
	}
}
