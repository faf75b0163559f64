namespace rot.net
{
	// Inventory entries of the server's user data that are counted rather than kept one by one.
	public class ShardCollectItem : InventoryItem
	{
		public int count;
	}

	public class ScrollCollectItem : InventoryItem
	{
		public int count;
	}

	public class SocketGemCollectItem : InventoryItem
	{
	}
}
