/*
 * Data holder for a daily boss revive reply: remaining gems, session id and revive count.
 */
using System;
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.receive
{
	public class RecDailyBossRevive
    {
		public int currentGem;
		public String sessionId;
		public int reviveCount;
	}
}
