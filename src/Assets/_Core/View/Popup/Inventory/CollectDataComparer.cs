using System.Collections.Generic;

// The order of an inventory list; each sorting tab derives one and writes onCompare.
public abstract class CollectDataComparer : IComparer<ICollectData>
{
	public int Compare(ICollectData x, ICollectData y)
	{
		return onCompare(x, y);
	}

	protected abstract int onCompare(ICollectData x, ICollectData y);
}
