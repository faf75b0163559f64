using System.Collections.Generic;
using drataTo.Utils.Core;

// The socket-gem inventory's mode (equipping a gem, upgrading, or browsing), the gem chosen in it, and the gems
// picked to be fused into one.
public class SocketGemDataManager
{
	// Gems fused into one at a time.
	public const int FUSION_MATERIAL_COUNT = 3;

	private readonly List<int> fusionMaterials = new List<int>();
	private SocketGemInventoryState state = SocketGemInventoryState.NONE;
	private SocketGemSelectData selectData = new SocketGemSelectData();

	public SocketGemDataManager()
	{
		Service.Set<SocketGemDataManager>(this);
	}

	public void SetSocketGemInventoryState(SocketGemInventoryState state)
	{
		this.state = state;
		if (state == SocketGemInventoryState.NONE)
		{
			selectData = new SocketGemSelectData();
		}
	}

	public SocketGemInventoryState GetSocketGemInventoryState()
	{
		return state;
	}

	public SocketGemSelectData GetSelectedData()
	{
		return selectData;
	}

	// After a fusion the chosen gems are gone.
	public void ResetFusionMaterials()
	{
		selectData = new SocketGemSelectData();
		fusionMaterials.Clear();
	}

	public void SetFusionMaterials(int[] collectIds)
	{
		fusionMaterials.Clear();
		for (int i = 0; collectIds != null && i < collectIds.Length && fusionMaterials.Count < FUSION_MATERIAL_COUNT; i++)
		{
			AddFusionMaterial(collectIds[i]);
		}
	}

	public bool AddFusionMaterial(int collectId)
	{
		if (fusionMaterials.Contains(collectId) || fusionMaterials.Count >= FUSION_MATERIAL_COUNT)
		{
			return false;
		}
		fusionMaterials.Add(collectId);
		return true;
	}

	public void RemoveFusionMaterial(int collectId)
	{
		fusionMaterials.Remove(collectId);
	}

	public bool IsFusionMaterial(int collectId)
	{
		return fusionMaterials.Contains(collectId);
	}

	public int[] GetFusionMaterials()
	{
		return fusionMaterials.ToArray();
	}
}

// The gem (collect id) picked in the socket-gem inventory.
public class SocketGemSelectData
{
	public int gemCollectId = -1;

	public int GetGemSelect()
	{
		return gemCollectId;
	}
}
