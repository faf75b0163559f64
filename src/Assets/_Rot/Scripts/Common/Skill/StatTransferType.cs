/// <summary>
/// Stat transfer kinds: PLUS and MINUS are 0 and 1, and their percent forms are 2 and 3.
/// </summary>
public enum StatTransferType
{
    PLUS,
    MINUS,
    PLUS_PERCENT,
    MINUS_PERCENT
}
