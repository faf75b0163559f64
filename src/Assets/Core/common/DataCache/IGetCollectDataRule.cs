/// <summary>
/// Predicate contract: returns whether one ICollectData item meets the implementing rule's
/// conditions.
/// </summary>
public interface IGetCollectDataRule
{
    bool IsSuitableConditions(ICollectData collectData);
}
