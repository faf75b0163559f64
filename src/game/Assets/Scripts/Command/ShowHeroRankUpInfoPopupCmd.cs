/// <summary>
/// Shows the hero rank-up info popup for the injected hero ID and passes along the injected onHide
/// delegate. GetInjectName returns string.Empty, and no camera override is given.
/// </summary>
public class ShowHeroRankUpInfoPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public int heroId { get; set; }

    [Inject]
    public EventDelegate onHide { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroRankUpInfoPopup>();
        popup.Show(heroId, onHide);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroRankUpInfoPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
