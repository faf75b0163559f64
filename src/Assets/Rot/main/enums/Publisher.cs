/// <summary>
/// Publisher values, numbered implicitly: ENGLISH 0, CHINESE 1, THAILAND 2.
/// </summary>
public enum Publisher
{
    ENGLISH,
    CHINESE,
    THAILAND
}
