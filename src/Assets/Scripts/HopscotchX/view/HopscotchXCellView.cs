using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.hopscotchX
{
	// One space of the hopscotch board: stands at the space's place, shows its reward, and lights once the avatar reached it.
	public class HopscotchXCellView : MonoBehaviour
	{
		public UISprite sp_reward;
		public GameObject passed;
		public ParticleSystem fx_arrive;

		private HopscotchXSpaceData space;
		private GiftInfo reward;

		public void Init(HopscotchXSpaceData data)
		{
			space = data;
			transform.localPosition = new Vector3(data.posX, data.posY, 0f);
			reward = Service.Get<HopscotchXDataManager>().GetRewardWithSpaceId(data.id);
			if (sp_reward != null)
			{
				NGUITools.SetActive(sp_reward.gameObject, reward != null);
			}
		}

		public void UpdateStatus(bool reached)
		{
			if (passed != null)
			{
				NGUITools.SetActive(passed, reached);
			}
		}

		// A space gives its reward to the avatar that stops on it, not to one passing by.
		public bool CanReceiveReward(bool passingBy)
		{
			return reward != null && !passingBy;
		}

		public void OnAvatarArrive(bool isEndMove)
		{
			UpdateStatus(true);
			if (isEndMove && fx_arrive != null)
			{
				fx_arrive.Play();
			}
		}

		public GiftInfo GetReward()
		{
			return reward;
		}

		public int GetSpaceId()
		{
			return space == null ? -1 : space.id;
		}
	}
}
