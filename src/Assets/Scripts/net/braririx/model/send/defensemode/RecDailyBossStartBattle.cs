/*
 * Data holder for a daily boss battle-start reply: session id and random seed.
 */
namespace rot.net.model.receive
{
	public class RecDailyBossStartBattle
    {
	   public string sessionId;
	   public int seed;
	}
}
