/*
 * When a dialog fires: START, END or SPECIAL, valued 0 to 2.
 */
namespace rot.main.story {
    public enum DialogTrigger {
        START,
        END,
        SPECIAL
    }
}
