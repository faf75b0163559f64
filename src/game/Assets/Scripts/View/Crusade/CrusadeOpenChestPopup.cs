using System.Collections.Generic;
using UnityEngine;

// What a crusade chest gave: one line per reward (its name and quantity).
public class CrusadeOpenChestPopup : BasePopup
{
	public UILabel[] lb_rewards;
	public GameObject btn_ok;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Hide;
	}

	public void Show(List<CrusadeRewardData> rewards)
	{
		NGUITools.SetActive(gameObject, true);
		SoundManager.Get().PlaySfx(UISfx.PURCHASE_SUCCESS);
		for (int i = 0; i < lb_rewards.Length; i++)
		{
			bool has = rewards != null && i < rewards.Count;
			NGUITools.SetActive(lb_rewards[i].gameObject, has);
			if (has)
			{
				lb_rewards[i].text = Localization.Get(rewards[i].reward) + " x" + rewards[i].quantity;
			}
		}
	}
}
