using System.Collections.Generic;

// A set of stats that can be carried onto an EntityAbilities: each subclass lists its stats in Properties2Map.
public abstract class AbsAbilities
{
	public class TransferItem
	{
		public string attributeName;
		public TransferType type;
		public object value;
		public bool isMain;
	}

	private List<TransferItem> transferItems;

	protected abstract void Properties2Map();

	protected virtual void AddTransferData(string attributeName, TransferType type, object value, bool isMain = false)
	{
		if (transferItems != null)
		{
			transferItems.Add(new TransferItem { attributeName = attributeName, type = type, value = value, isMain = isMain });
		}
	}

	public List<TransferItem> GetTransferItems()
	{
		transferItems = new List<TransferItem>();
		Properties2Map();
		List<TransferItem> result = transferItems;
		transferItems = null;
		return result;
	}
}
