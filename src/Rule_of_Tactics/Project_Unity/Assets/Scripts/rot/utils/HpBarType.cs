/*
 * Health bar sizes; NONE is zero and so the enum's default value.
 */
namespace rot.utils
{
    public enum HpBarType
    {
        NONE,

        SMALL,

        MEDIUM,
    }
}
