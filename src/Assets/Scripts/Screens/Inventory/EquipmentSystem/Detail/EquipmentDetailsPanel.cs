/*
 * Shows a hero's summary from its collection id: short name, level text, power, a level progress
 * percentage and a details container. While enabled, it raises the panel to the next depth and
 * sets the equipment data manager's show-detail flag. It clears that flag on disable, so the flag
 * follows whether the panel is enabled.
 */
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

public class EquipmentDetailsPanel : View
{
	public HeroDetailsContainer Details;
	public UILabel lb_name;
	public UILabel lb_lv;
	public UILabel lb_power;
	public UILabel lb_percent;
	public UIProgressBar Progress;
	public UIWidget widget_details;
	public GameObject details_container;

    public EquipmentDetailsPanel() : base() { }

	private void Awake ()
    {
		// The details container is built once under widget_details and reused by every Show.
		Details = Utils.InstantiateHeroDetailsContainer(widget_details);
	}

    private void OnEnable()
    {
        Utils.ShowPanelWithNextDepth(GetComponent<UIPanel>());

        Service.Get<EquipmentDataManager>().SetIsShowDetailInfo(true);
	}

    void OnDisable()
    {
        Service.Get<EquipmentDataManager>().SetIsShowDetailInfo(false);
    }

    public void Show(int heroCollectId)
    {
		NGUITools.SetActive(this.gameObject, true);

        UserCollectData userCollectData = Service.Get<UserCollectData>();

		HeroCollectData heroCollectData = userCollectData.GetHeroCollectData(heroCollectId);

		HeroData heroData = heroCollectData.GetHeroData();

		lb_name.text = Utils.GetHeroShortName(heroData.heroID);

		lb_lv.text = Utils.GetHeroLv(heroData);

		lb_power.text = LocalizationText.POWER + ": " + Utils.GetPower(heroData.GeTotalAbilities(), heroData.GetAbilitiesWithEnchant(), heroData.HeroAdvanceStats.HEROTYPE);

		// GetLevel fills count through ref, and only that value is used here, as a percent: count
		// 45 gives "45%" and a bar value of 0.45.
		int count = 0;
		int lv = heroData.GetLevel(ref count);

		lb_percent.text = count + "%";

		Progress.value = count / 100f;

        // The cast gives the null a type, which fixes which Init overload is called.
        Details.Init(heroData, (EntityAbilities)null, widget_details);
		Details.Show();
	}
}
