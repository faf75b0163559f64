/*
 * Data holder for a defense mode use-skill reply: session id and currentDp.
 */
namespace rot.net.model.receive
{
	public class RecDefenseModeUseSkill
    {
		public string sessionId;
		public int currentDp;
	}
}
