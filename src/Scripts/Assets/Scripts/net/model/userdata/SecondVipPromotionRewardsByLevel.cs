using rot.net.model;

namespace Assets.Scripts.net.model.userdata
{
	// The rewards the server gave for reaching one VIP level (sent when a purchase or battle raises the VIP level).
	public class SecondVipPromotionRewardsByLevel
	{
		public int level;
		public ItemInfo[] rewards = new ItemInfo[0];

		public SecondVipPromotionRewardsByLevel()
		{
		}
	}
}
