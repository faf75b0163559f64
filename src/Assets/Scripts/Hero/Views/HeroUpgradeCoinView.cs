/*
 * Shows the coin cost of a hero upgrade and dispatches the global upgrade-click signal when its
 * button is pressed. A cost of zero also decides whether the upgrade button or the max marker is
 * visible. It does this by asking the cached upgrade popup whether the enchant level is already
 * capped, or would be with the chosen materials.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using drataTo.Utils.Core;
using Logger.Scripts;

public class HeroUpgradeCoinView : View
{
    public UILabel cost;
    public GameObject btn_upgrade;
    public GameObject btn_max;

    private UITable table;

    protected override void Awake()
    {
        base.Awake();
        // Requires a UITable among the active children; otherwise the array is empty and indexing
        // it throws.
        table = GetComponentsInChildren<UITable>()[0];
        UIEventListener.Get(btn_upgrade).onClick += ClickUpgradeBtn;
    }

    public void Init()
    {
        UpdateCost(0);
    }

    public void UpdateCost(int coin)
    {
        UpdateText(coin);
        if(coin == 0)
        {
            var isMax = IsMaxEnchantLevel();
            NGUITools.SetActiveSelf(btn_upgrade, !isMax);
            NGUITools.SetActiveSelf(btn_max, isMax);
        }
    }

    private void UpdateText(int coin)
    {
        cost.text = string.Format(LocalizationText.HERO_UPGRADE_COIN_TEXT, Utils.NumberFormat(coin));

        if (table != null)
        {
            table.Reposition();
        }
    }

    private void ClickUpgradeBtn(GameObject o)
    {
        Service.Get<rot.main.datamanager.SignalManager>().clickUpgradeSignal.Dispatch();
    }
	
	private bool IsMaxEnchantLevel()
	{
		HeroUpgradePopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(HeroUpgradePopup)).GetComponent<HeroUpgradePopup>();
		return popup.IsMaxEnchantLv() || popup.IsMaxEnchantLvWithMaterial();
	}
}
