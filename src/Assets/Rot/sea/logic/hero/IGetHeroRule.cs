/// <summary>
/// Predicate contract: returns whether a HeroAdvanceStats value meets the rule.
/// </summary>
public interface IGetHeroRule
{
    bool IsSuitableConditions(HeroAdvanceStats heroAdvanceStats);
}
