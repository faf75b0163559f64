/*
 * Contract for estimating a float cost between two cell positions.
 */
namespace rot.utils
{
    public interface IHeuristic
    {
        float CostEstimate(CellPos a, CellPos b);
    }
}
