using Sfs2X.Entities.Data;

namespace rot.net
{
	// The player's VIP state as the server sends it after a purchase: level and points.
	public class VipData
	{
		public int vipLevel;
		public int vipPoint;

		public VipData(ISFSObject data)
		{
			if (data == null)
			{
				return;
			}
			if (data.ContainsKey("vipLevel")) vipLevel = data.GetInt("vipLevel");
			if (data.ContainsKey("vipPoint")) vipPoint = data.GetInt("vipPoint");
		}
	}
}
