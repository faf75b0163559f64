/*
 * One crusade node: an opponent and its rewards, with power, hero hp and the down check passed
 * through to CrusadeOpponentData.
 */
using UnityEngine;
using rot.net.model;

namespace rot.net {
	public class CrusadeNode {
		public int id;
		public CrusadeOpponentData opponentData;
		public ItemInfo[] rewards;


		public CrusadeNode(){}

		public int getPowerMeasurement() { return opponentData.getPowerMeasurement();}
		public int getId() { return id;}
		public bool setHeroCurrentHp(int configHeroId,int currentHp) {
			return opponentData.setHeroCurrentHp(configHeroId,currentHp);
		}
		/// <summary>
		/// A node counts as down when the opponent's total current hp across filled slots is
		/// exactly 0.
		/// </summary>
		public bool isDown() { return opponentData.isAllHeroesDead();}
		public void SetRewards(ItemInfo[] rewards)
		{
			this.rewards = rewards;
		}
	}
}
