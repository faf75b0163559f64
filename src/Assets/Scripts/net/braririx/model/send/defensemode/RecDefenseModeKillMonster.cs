/*
 * Data holder for a defense mode kill-monster reply: session id, items gained and currentDp.
 */
namespace rot.net.model.receive
{
	public class RecDefenseModeKillMonster
    {
		public string sessionId;
        public ItemInfo[] result;
		public int currentDp;
	}
}
