/*
 * A rule that answers whether a given collect ID meets its condition.
 */
namespace rot.main.tutorial {
    public interface IFindItemRule {
        bool IsSuitableCondition(int collectID);
    }
}
