/*
 * Three status values, Good, Crowded and Full, numbered 0 to 2.
 */
namespace rot.net {
    public enum Status {
        Good,
        Crowded,
        Full
    }
}
