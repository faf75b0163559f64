using drataTo.Utils.Core;

// The socket-gem inventory's mode (equipping a gem, upgrading, or browsing) and the gem chosen in it.
public class SocketGemDataManager
{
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

	public SocketGemSelectData GetSelectedData()
	{
		return selectData;
	}

	// After a fusion the chosen gems are gone.
	public void ResetFusionMaterials()
	{
		selectData = new SocketGemSelectData();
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
