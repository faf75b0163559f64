/*
 * Prepares HeroCombineManager and then shows the hero combine popup. The injected collect ID is
 * set as the first hero, the manager is reset, and only then is the popup fetched and shown with
 * that ID. Before that, Execute looks up the hero's collect data and advance stats from the
 * config. The prefab comes from GUIPrefabs/Combine, not GUIPrefabs/Popup.
 */
using drataTo.Utils.Core;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

public class ShowHeroCombinePopupCmd : BaseShowPopupCmd
{
    [Inject]
    public int collectID { get; set; }

	public override void Execute()
	{
        HeroCollectData collectData = Service.Get<UserCollectData>().GetHeroCollectData(collectID);
        HeroAdvanceStats heroStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(collectData.ID);

        Service.Get<HeroCombineManager>().SetFirstHero(collectID);
        Service.Get<HeroCombineManager>().Reset();

        var popup = GetInstance<HeroCombinePopup>();
        popup.Show(collectID);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Combine/HeroCombinePopup";
	}

	protected override string GetInjectName() 
	{
		return "HeroCombinePopup";
	}
}
