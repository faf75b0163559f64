/*
 * Item quality tiers White to Orange are 1 to 5, and Undefined is 0.
 */
namespace rot.net {
    public enum Quality {
        Undefined,
        White,
        Green,
        Blue,
        Purple,
        Orange,
    }
}
