/*
 * Contract for a CellPos store with priorities: Push, Pull, Pop, UpdatePriority and
 * HasHigherPriority, plus getting and setting each node's index, IsEmpty and Reset.
 */
using rot.utils;


public interface IStorageStructure
{
    void Reset();
    void Push(CellPos node);
    CellPos Pull();
    CellPos Pop();
    void UpdatePriority(CellPos node);
    bool IsEmpty();
    int GetNodeToIndex(CellPos node);
    void SetNodeToIndex(CellPos node, int index);
    bool HasHigherPriority(CellPos a, CellPos b);
}
