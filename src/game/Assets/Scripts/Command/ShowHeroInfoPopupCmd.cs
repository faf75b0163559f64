/*
 * Shows the hero info popup for the injected hero together with the injected collect-data list.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;

public class ShowHeroInfoPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public HeroCollectData heroCollectData { get; set;}

    [Inject]
    public List<ICollectData> list { get; set; }

    public override void Execute()
    {
        // CacheHeroInfoPopup receives the list and the chosen hero's collect ID before the popup
        // is fetched and shown with the same two values.
        Service.Get<CacheHeroInfoPopup>().SetNewCollectID(list, heroCollectData.collectID);
        var popup = GetInstance<HeroInfoPopup>();
        popup.Show(list, heroCollectData);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroInfoPopup";
    }

    protected override string GetInjectName()
    {
        return "HeroInfoPopup";
    }
}
