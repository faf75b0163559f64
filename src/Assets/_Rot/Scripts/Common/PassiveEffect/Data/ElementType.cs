/// <summary>
/// Element kinds: BurnElement to ShockElement take 0 to 3, with None last at 4.
/// </summary>
public enum ElementType
{
    BurnElement,
    PoisonElement,
    FreezeElement,
    ShockElement,
    None
}
