/*
 * Opens the hero transcend popup for the injected hero. The hero's collect ID is dispatched on
 * SignalManager's main-material signal before the popup is fetched, so listeners get it ahead of
 * Show. GetInjectName returns string.Empty.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class ShowHeroTranscendPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public HeroCollectData heroCollectData { get; set; }

    public override void Execute()
    {
        Service.Get<rot.main.datamanager.SignalManager>().setHeroTranscendMainMaterialSignal.Dispatch(heroCollectData.collectID);
        var popup = GetInstance<HeroTranscendPopup>();
        popup.Show(heroCollectData);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroTranscendPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
