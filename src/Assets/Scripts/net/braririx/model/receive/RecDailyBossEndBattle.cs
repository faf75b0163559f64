/*
 * Plain data holder for a daily boss battle's end result: gold text, reward items, updated boss
 * data and event drops.
 */
using System;

namespace rot.net.model.receive
{
	public class RecDailyBossEndBattle
    {
        public String currentGold;
        public ItemInfo[] result;
        public Assets.Scripts.net.model.userdata.DailyBossData dailyBossData;
        public ItemInfo[] eventDrops;
	}
}
