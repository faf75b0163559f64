/*
 * Shows the hero transcend help popup on the UI_2 camera. It takes no injected values, and
 * GetInjectName returns string.Empty.
 */
using strange.extensions.command.impl;


public class ShowHeroTranscendHelpPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        var popup = GetInstance<HeroTranscendHelpPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroTranscendHelpPopup";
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
