/// <summary>
/// Gives two intro clip streaming paths for each LanguageType, plus an array of allowed paths.
/// </summary>
public interface IIngameIntroData
{
    string Clip1StreamingPath(LanguageType language);
    string Clip2StreamingPath(LanguageType language);
    string[] OnlyPathAllowed();
}
