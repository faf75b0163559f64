/*
 * One arena rank tier with its grade, point threshold and optional leaderboard limit.
 */
using nFury.Utils.Core;
namespace rot.config
{
	public class SecondArenaConfigRanksItem
	{
		public SecondArenaConfigRanksItem(){}
		
		public int id{get;set;}
		public int rank{get;set;}
		public string name{get;set;}
		public int gradeOfRank{get;set;}
		public int arenaPoint{get;set;}
        /// <summary>
        /// Joins the digits as text, so rank 2 with grade 3 gives "23".
        /// </summary>
        public string arenaKey { get { return this.rank.ToString() + this.gradeOfRank.ToString(); } }
		public int[] leaderBoardRank{get;set;}

		public bool IsInRank(int rank)
		{
			if(this.leaderBoardRank == null
			   || this.leaderBoardRank.Length == 0)
			{
				return true;
			}

			// With one value that value is the upper bound. With two or more, index 1 is the bound
			// and index 0 is ignored, so {1, 10} accepts positions up to 10.
			if(this.leaderBoardRank.Length == 1)
			{
				return rank <= this.leaderBoardRank[0];
			}
			return rank <= this.leaderBoardRank[1];
		}
	}
}
