/*
 * Plays the result of an equipment rank-up. Show fills a reward card for the new equipment ID and
 * hides the card, close button and background. DelayAppear then flashes a white mask, waits delay
 * seconds, and reveals them with a particle effect and sounds. Closing hides the popup and then
 * runs the callback passed in the parameter.
 */
using System.Collections;
using net.calsatec.rotng.constraint;
using rot.main.view;
using rot.net.model;
using UnityEngine;

public class EquipmentRankupResultPopup : BasePopup
{
	public RewardCardView card;
	public GameObject closeBtn;
	public GameObject bg;
	public TweenAlpha whiteMask;
	public ParticleSystem effect;
	public float delay;
	private EventDelegate callback;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(closeBtn).onClick += ClickClose;
	}

	public void Show(EquipmentRankupResultParameter param)
	{
		NGUITools.SetActive(gameObject, true);
		// The close button stays hidden until the reveal, so the popup cannot be dismissed during
		// the flash.
		NGUITools.SetActive(closeBtn, false);
		NGUITools.SetActive(bg, false);
		callback = param.callback;
		
		ItemInfo itemInfo = new ItemInfo();
		// The card's config ID is the numeric equipment ID written as a string.
		itemInfo.configId = param.id.ToString();
		itemInfo.type = ItemInfo.Type.Equipment;
		card.SetCard(itemInfo);
		
		NGUITools.SetActive(card.gameObject, false);
		StartCoroutine(DelayAppear());
	}

	private IEnumerator DelayAppear()
	{
		whiteMask.ResetToBeginning();
		whiteMask.PlayForward();
		SoundManager.Get().PlaySfx(UISfx.RANKUP_LIGHT_FLASH, false, false);
		yield return new WaitForSeconds(delay);
		effect.Play();
		SoundManager.Get().PlaySfx(UISfx.RANKUP_ITEM_SUCCESSFULLY, false, false);
		NGUITools.SetActive(card.gameObject, true);
		NGUITools.SetActive(closeBtn, true);
		NGUITools.SetActive(bg, true);
	}

	private void ClickClose(GameObject o)
	{
		Hide();
		callback.Execute();
	}
}

/// <summary>
/// Carries the new equipment ID and the action to run once the result popup closes.
/// </summary>
public class EquipmentRankupResultParameter
{
	public int id;
	public EventDelegate callback;
	public EquipmentRankupResultParameter(int id, EventDelegate callback)
	{
		this.id = id;
		this.callback = callback;
	}
}
