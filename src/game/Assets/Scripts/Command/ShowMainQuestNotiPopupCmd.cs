/*
 * Plays the new-main-quest notification sound, then shows NewMainquestNotiPopup with the injected
 * ShowPopupNotifyParameter. The popup is loaded from the NewMainquestPopup prefab. The sound
 * starts before the popup instance is fetched.
 */
using rot.command.signal;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ShowMainQuestNotiPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		SoundManager.Get().PlaySfx(UISfx.NEW_MAINQUEST_NOTIFICATION);
		var popup = GetInstance<NewMainquestNotiPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/NewMainquestPopup";
	}

	protected override string GetInjectName() 
	{
		return "NewMainquestPopup";
	}
}
