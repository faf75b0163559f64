/*
 * Shows the hero transcend success popup on the UI_2 camera with the injected
 * ShowHeroTranscendSuccessParameter. GetInjectName returns string.Empty, unlike the commands that
 * return a popup name.
 */
using strange.extensions.command.impl;

public class ShowHeroTranscendSucCessPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ShowHeroTranscendSuccessParameter parameter { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroTranscendSuccessPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroTranscendSuccessPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
