/*
 * DEFAULT is 0, while SUPER and SUB_ACTION carry explicit values 3 and 4, leaving 1 and 2 unused.
 */
namespace rot.main.ai {
    public enum AIExcuteLevel {
        DEFAULT,
        SUPER = 3,
        SUB_ACTION = 4
    }
}
