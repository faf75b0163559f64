/*
 * GUILD_HALL_2 and GUILD_HALL_3 come after GUILD_CHECK_IN, so their values are 3 and 4.
 */
namespace rot.main.guild {
    public enum GameObjectContainerType {
        GUILD_HALL_1,
        GUILD_FLAG,
        GUILD_CHECK_IN,
        GUILD_HALL_2,
        GUILD_HALL_3,
    }
}
