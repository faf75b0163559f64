/*
 * Flag colors start at 1, so 0, the enum's default value, names no color.
 */
namespace rot.main.guild {
    public enum GuildFlagColorType {
        red = 1,
        blue = 2,
        orange = 3,
        purple = 4,
        green = 5
    }
}
