/*
 * Explicit values run from NORMAL at 0 through ALL at 5, with ALL the highest.
 */
namespace rot.main.ai {
    
    public enum AIFlag {
        NORMAL = 0,
        RAGE = 1,
        BESERK = 2,
        FURY = 3,
        FORTIFY = 4,
        ALL = 5
    }
}
