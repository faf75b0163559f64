/*
 * Opens the hero disassemble popup on the UI_2 camera for the injected HeroCollectData.
 * GetInjectName returns string.Empty here rather than a popup name.
 */
using strange.extensions.command.impl;

public class ShowHeroDisassemblePopupCmd : BaseShowPopupCmd
{
    [Inject]
    public HeroCollectData heroCollectData { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroDisassemblePopup>();
        popup.Show(heroCollectData);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroDisassemblePopup";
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
