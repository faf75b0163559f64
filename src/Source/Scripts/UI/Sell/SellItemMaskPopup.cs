/*
 * Popup that frames a given widget with a circling particle effect and a title naming what to pick
 * for selling.
 */
using rot.utils;
using UnityEngine;

public class SellItemMaskPopup : BasePopup
{
	public UIWidget wg_anchor;
	public UILabel lb_tittle;
	
	private ParticleRunAroundFx particleRunAroundFx;
	
	protected override void Awake()
	{
		base.Awake();
		particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
	}
	
	public void Show(UIWidget anchor, CollectType type)
	{
		NGUITools.SetActive(gameObject, true);
		// Zero offsets anchor wg_anchor to the target's edges, so the particles circle that
		// widget's bounds.
		wg_anchor.SetAnchor(anchor.gameObject, 0, 0, 0, 0);
		particleRunAroundFx.Setup(wg_anchor.gameObject,2f,true,0.025f,0.05f);
		particleRunAroundFx.Play();
		lb_tittle.text = GetTittle(type);
	}
	
	private string GetTittle(CollectType type)
	{
		switch (type)
		{
		case CollectType.EQUIPMENT:
			return LocalizationText.SELECT_EQUIPMENT_TO_SELL;
		case CollectType.COMBINE_SCROLL:
			return LocalizationText.SELECT_SCROLL_TO_SELL;
		case CollectType.HERO:
			return LocalizationText.SELECT_HERO_TO_SELL;
		case CollectType.SOCKET_GEM:
			return LocalizationText.SELECT_SOCKET_GEM_TO_SELL;
		}
		// Other collect types get an empty title.
		return string.Empty;
	}
}
