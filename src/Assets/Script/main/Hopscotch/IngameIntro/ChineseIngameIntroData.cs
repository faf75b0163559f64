/// <summary>
/// Chinese ingame intro data.
/// </summary>
public class ChineseIngameIntroData : IIngameIntroData
{
    /// <summary>
    /// Traditional Chinese maps to "_TC" and every other language to "_SC". For example, English
    /// yields "Tutorial/clip1_SC.mp4".
    /// </summary>
    public string Clip1StreamingPath(LanguageType language)
    {
        string prefix = string.Empty;
        prefix = (language == LanguageType.TraditionalChinese) ? "_TC" : "_SC";
        return "Tutorial/clip1" + prefix + ".mp4";
    }
    /// <summary>
    /// Uses the same suffix rule as the first clip, giving "Tutorial/clip2_TC.mp4" or
    /// "Tutorial/clip2_SC.mp4".
    /// </summary>
    public string Clip2StreamingPath(LanguageType language)
    {
        string prefix = string.Empty;
        prefix =  (language == LanguageType.TraditionalChinese) ? "_TC" : "_SC";
        return "Tutorial/clip2" + prefix + ".mp4";
    }
    /// <summary>
    /// Lists exactly the four paths the two clip methods can return.
    /// </summary>
    public string[] OnlyPathAllowed()
    {
        return new string[]{
            "Tutorial/clip1_TC.mp4",
            "Tutorial/clip1_SC.mp4",
            "Tutorial/clip2_TC.mp4",
            "Tutorial/clip2_SC.mp4",
        };
    }
}
