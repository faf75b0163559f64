/*
 * One end-season reward row: a quantity of a reward type for a given rank and grade.
 */
using nFury.Utils.Core;

namespace rot.config
{
	public class SecondArenaConfigEndSeasonRewardsItem
	{
		public SecondArenaConfigEndSeasonRewardsItem(){}
		public int id{get;set;}
		public int rank{get;set;}
		public int gradeOfRank{get;set;}
		public string type{get;set;}
		public int quantity{get;set;}
	}
}
