using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

// The shop purchase waiting for the server's BUY_ITEM answer: the signal to dispatch with the answer
// (then cleared) and what was bought.
public class WaitResponseShopData
{
	private static WaitResponseShopData instance;

	public static WaitResponseShopData Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new WaitResponseShopData();
			}
			return instance;
		}
	}

	public Signal<ISFSObject> signal;
	public object cookie;
}
