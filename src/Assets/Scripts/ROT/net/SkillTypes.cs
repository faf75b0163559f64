/*
 * Skill categories Primary, Active and Passive are 1 to 3, and Undefined is 0.
 */
namespace rot.net {
    public enum SkillTypes {
        Undefined,
        Primary,
        Active,
        Passive
    }
}
