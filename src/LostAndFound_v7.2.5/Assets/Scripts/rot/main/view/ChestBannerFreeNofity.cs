/*
 * Decides whether a chest banner shows its free notice. The chest data is looked up once, by
 * chestIndex cast to ChestType, and the notice is on when the recovery time has passed or is unset
 * and free chances remain.
 */
using System;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view {
    public class ChestBannerFreeNofity : ButtonNotify {
		public ShopChestData shopChestData;
		[Range(0f, 2f)]
		public int chestIndex = 0;
		
		float timeLeft = 0f;
		
		protected override bool IsNotify() {
			if (shopChestData == null) {
				shopChestData = Service.Get<ShopGeneralData>().GetChestShopData((ChestType)chestIndex);
			}
			if (shopChestData != null) {
				// An empty recovery time counts as recovered, so one free chance left gives true.
				if (string.IsNullOrEmpty(shopChestData.fullyRecoveredTime) == false) {
					timeLeft = Utils.GetDeltaTimeUtcFromCurToFuture(shopChestData.fullyRecoveredTime);
				} else {
					timeLeft = 0;
				}
				if (timeLeft <= 0f && shopChestData.numOfFreeChanceLeft > 0) {
					return true;
				}
				return false;
			}
			return false;
		}
	}
}
