using System;
using rot.config;
using rot.net.model;
using UnityEngine;

// A slot of the slot machine's wheel (and a reward won): the reward it holds, shown by its icon and amount; an
// empty slot (its reward already won this session) is skipped by the wheel. Reset turns the slot face down and up.
public class SlotMachineItemView : MonoBehaviour
{
	private const float RESET_DURATION = 0.2f;

	public UISprite icon;
	public UILabel lb_quantity;

	private SlotMachineRewardInfo reward;

	public void Show(SlotMachineRewardInfo reward)
	{
		this.reward = reward;
		if (icon != null) NGUITools.SetActive(icon.gameObject, reward != null);
		if (lb_quantity != null) lb_quantity.text = reward != null && reward.quantity > 1 ? "x" + Utils.NumberFormat(reward.quantity) : string.Empty;
		if (reward == null || icon == null)
		{
			return;
		}
		ItemInfo item = GetItemData();
		switch (item.type)
		{
			case ItemInfo.Type.Gold: icon.spriteName = Utils.GetGoldPackIcon(icon); break;
			case ItemInfo.Type.Gem: icon.spriteName = Utils.GetGemPackIcon(icon); break;
			case ItemInfo.Type.Hero: icon.spriteName = Utils.GetHeroIcon(new HeroData(reward.configId).HeroAdvanceStats, icon); break;
			case ItemInfo.Type.Equipment: icon.spriteName = Utils.GetEquipmentIcon(Utils.GetEquipmentConfigId(reward.configId), icon); break;
			case ItemInfo.Type.Scroll: icon.spriteName = Utils.GetScrollIcon(reward.configId, icon); break;
			case ItemInfo.Type.RandomCoupon: icon.spriteName = Utils.GetCouponSpriteName(reward.configId); break;
			case ItemInfo.Type.Clover: icon.spriteName = Utils.GetCloverIcon(icon); break;
			case ItemInfo.Type.RaidTicket: icon.spriteName = Utils.GetRaidTicketIcon(icon); break;
			default: icon.spriteName = "icon_" + reward.type.ToLower(); break;
		}
	}

	public int GetID()
	{
		return reward != null ? reward.id : -1;
	}

	public bool IsAvailable()
	{
		return reward != null;
	}

	public ItemInfo GetItemData()
	{
		ItemInfo item = new ItemInfo();
		if (reward != null)
		{
			ItemInfo.Type type;
			item.type = Enum.TryParse(reward.type, true, out type) ? type : ItemInfo.Type.Undefined;
			item.configId = reward.configId.ToString();
			item.quantity = reward.quantity;
		}
		return item;
	}

	// Where the slot stands on the wheel (its slot's place in the wheel).
	public Vector3 GetPosition()
	{
		return transform.parent != null ? transform.parent.localPosition : transform.localPosition;
	}

	public float GetResetDuration()
	{
		return RESET_DURATION;
	}

	// Face down (folded to nothing) or up again.
	public void Reset(bool faceDown)
	{
		TweenScale.Begin(gameObject, RESET_DURATION, faceDown ? new Vector3(0f, 1f, 1f) : Vector3.one);
	}
}
