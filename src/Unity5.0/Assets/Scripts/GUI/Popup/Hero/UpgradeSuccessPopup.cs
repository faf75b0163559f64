using UnityEngine;

// After a hero upgrade: the hero, its level, and its enchant before and after.
public class UpgradeSuccessPopup : BasePopup
{
	public UILabel lbName;
	public UILabel lbLevel;
	public UILabel lbOldEnchant;
	public UILabel lbNewEnchant;
	public GameObject btnClose;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnClose).onClick += Hide;
	}

	public void Show(ShowUpgradeSuccessParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
		SoundManager.Get().PlaySfx(UISfx.SHOW_POPUP);
		lbName.text = Utils.GetHeroFullName(parameter.heroId);
		lbLevel.text = Utils.GetHeroLv(parameter.level);
		lbOldEnchant.text = Utils.GetHeroEnchantWithColor(parameter.oldEnchantLv);
		lbNewEnchant.text = Utils.GetHeroEnchantWithColor(parameter.newEnchantLv);
	}
}
