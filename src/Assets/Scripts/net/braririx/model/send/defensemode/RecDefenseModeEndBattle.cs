/*
 * Data holder for a defense mode end reply: updated mode data, result and pickup items, and event
 * drops.
 */
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.receive
{
	public class RecDefenseModeEndBattle
    {
        public DefenseModeData defenseModeData;
		public ItemInfo[] result;
		public ItemInfo[] pickup;
		public ItemInfo[] eventDrops;
	}
}
