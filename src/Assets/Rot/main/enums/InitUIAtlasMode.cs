/// <summary>
/// Atlas init modes: OneTime is 0 and Seperate is 1.
/// </summary>
public enum InitUIAtlasMode
{
    OneTime,
    Seperate
}
