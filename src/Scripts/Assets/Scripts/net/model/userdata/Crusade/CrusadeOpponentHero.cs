/*
 * Hero in one opponent slot, with level, hp and gear; setCurrentHp logs a negative value but still
 * stores it.
 */
using UnityEngine;

namespace rot.net {
	public class CrusadeOpponentHero {
		public int configId;
		public int level;
		public int upgradeLevel;
		public int maxHp;
		public int currentHp;
		public CrusadeEquipment[] equipments;

		public CrusadeOpponentHero(){}
		public void setCurrentHp(int currentHp) {
			if (currentHp < 0) {
				DLog.Log("OpponentHero:setCurrentHp() current hp cannot be negative");
			}
			this.currentHp = currentHp;
		}
	}
}
