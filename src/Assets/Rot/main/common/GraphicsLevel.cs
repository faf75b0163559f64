/// <summary>
/// Graphics levels, numbered implicitly from LOW as 0 to VERY_HIGH as 3.
/// </summary>
public enum GraphicsLevel
{
    LOW,
    MEDIUM,
    HIGH,
    VERY_HIGH
}
