/// <summary>
/// Thailand ingame intro data.
/// </summary>
public class ThailandIngameIntroData : IIngameIntroData
{
    /// <summary>
    /// Ignores the language and always returns the unsuffixed first clip.
    /// </summary>
    public string Clip1StreamingPath(LanguageType language)
    {
        return "Tutorial/clip1.mp4";
    }
    public string Clip2StreamingPath(LanguageType language)
    {
        return "Tutorial/clip2.mp4";
    }
    /// <summary>
    /// Matches the only two paths this class's clip methods return.
    /// </summary>
    public string[] OnlyPathAllowed()
    {
        return new string[]{
            "Tutorial/clip1.mp4",
            "Tutorial/clip2.mp4",
        };
    }
}
