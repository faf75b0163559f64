/*
 * Shows the first victory reward in one item built from a prefab, or hides the whole frame when
 * there are no victory rewards.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.net.model;
using drataTo.Utils.Core;

namespace rot.main.view{
	public class FrameVictoryRewardView : MonoBehaviour {
		public GameObject container;
		private RewardItemView item;

		/// <summary>
		/// Must run before Start, which uses the item created here. A null prefab falls back to the
		/// one loaded from Resources.
		/// </summary>
		public void Init(GameObject prefab){
			if(prefab == null){
				prefab = Resources.Load<GameObject>("GUIPrefabs/Result/item-reward");
			}

			item = NGUITools.AddChild (container, prefab).GetComponent<RewardItemView>();
		}
		
		void Start () {
			List<ItemInfo> rewards = Service.Get<TemporaryCollectedRewardData>().GetVictoryRewards();
			if(rewards != null && rewards.Count > 0)
			{
				item.ShowReward(rewards[0]);
			}
			else{
				gameObject.SetActive(false);
			}
		}

	}
}
