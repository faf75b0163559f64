/*
 * Pointer shapes, numbered implicitly from CIRCLE as 0 to CIRCLE_PARTICLE as 4.
 */
namespace rot.core.base_logic
{
    public enum PointerShapeTye
    {
        CIRCLE,
        SQUARE,
        HAND,
        HAND_REVERSE,
        CIRCLE_PARTICLE
    }
}
