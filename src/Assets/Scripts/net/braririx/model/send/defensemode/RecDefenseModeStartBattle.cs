/*
 * Data holder for a defense mode battle-start reply: session id, chest data and random seed.
 */
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.receive
{
	public class RecDefenseModeStartBattle
    {
		public string sessionId;
		public ChestData chestData;
		public int seed;
	}
}
