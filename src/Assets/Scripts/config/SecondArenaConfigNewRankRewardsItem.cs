/*
 * One new-rank reward row: a quantity of a reward type granted for a rank.
 */
using nFury.Utils.Core;

namespace rot.config
{
	public class SecondArenaConfigNewRankRewardsItem
	{
		public SecondArenaConfigNewRankRewardsItem(){}
		public int id{get;set;}
		public int rank{get;set;}
		public string type{get;set;}
		public int quantity{get;set;}
	}
}
