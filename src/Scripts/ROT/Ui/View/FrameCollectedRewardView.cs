/*
 * Shows up to size reward items built from a shared prefab, switching between a reward container
 * and an empty container. Init must run before SetItems. It loads the prefab once into a static
 * field shared by every instance, then creates size item views under the table. SetItems fills the
 * first items and hides the rest, so rewards beyond size are not shown.
 */
using UnityEngine;
using rot;
using rot.net.model;

namespace rot.main.view {
	public class FrameCollectedRewardView : MonoBehaviour {
		public UITable container;
		public int size = 4;
		public GameObject rewardContainer;
		public GameObject emptyContainer;

		private  RewardItemView[] items;
		private static GameObject prefab = null;

		public void Init(){
			if(prefab == null){
				prefab = Resources.Load<GameObject>("GUIPrefabs/Result/item-reward");
			}
			items = new RewardItemView[size];
			for (int i = 0; i < size; i++) {
				items[i] = NGUITools.AddChild(container.gameObject, prefab).GetComponent<RewardItemView>();
			}
			if(container != null){
				container.Reposition();
			}
		}

		public void SetItems(ItemInfo[] rewards){
			if(rewardContainer != null){
				NGUITools.SetActive(rewardContainer, rewards.Length > 0);
			}
			if(emptyContainer !=  null){
				NGUITools.SetActive(emptyContainer, rewards.Length == 0);
			}
			for (int i = 0; i < items.Length; i++) {
				if(i < rewards.Length){
					items[i].ShowReward(rewards[i]);
				}else{
					items[i].SetActive(false);
				}
			}
		}

		public void SetActive(bool val){
			this.gameObject.SetActive(val);
		}

		public static GameObject GetRewardPrefab(){
			return prefab;
		}

	}
}
