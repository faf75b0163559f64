/// <summary>
/// Default ingame intro data.
/// </summary>
public class DefaultIngameIntroData : IIngameIntroData
{
    /// <summary>
    /// Appends the GetPrefix suffix. SimplifiedChinese gives "Tutorial/clip1_SC.mp4", and any
    /// non-Chinese language gives "Tutorial/clip1.mp4".
    /// </summary>
    public string Clip1StreamingPath(LanguageType language)
    {
        string prefix = GetPrefix(language);
        return "Tutorial/clip1" + prefix + ".mp4";
    }
    public string Clip2StreamingPath(LanguageType language)
    {
        string prefix = GetPrefix(language);
        return "Tutorial/clip2"+ prefix + ".mp4";
    }
    /// <summary>
    /// Returns null rather than a list of paths.
    /// </summary>
    public string[] OnlyPathAllowed()
    {
        return null;
    }
    /// <summary>
    /// Only the two Chinese variants get a suffix; every other language falls through to the empty
    /// string.
    /// </summary>
    private string GetPrefix(LanguageType type)
    {
        switch (type)
        {
            case LanguageType.TraditionalChinese:
                return "_TC";
            case LanguageType.SimplifiedChinese:
                return "_SC";
            default :
                return string.Empty;
        }
    }
}
