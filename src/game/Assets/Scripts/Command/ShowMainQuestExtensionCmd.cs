/*
 * Shows the main quest extension popup with the injected ShowPopupNotifyParameter. The prefab path
 * ends in MainQuestPanel, while the inject name is MainQuestExtension.
 */
using rot.command.signal;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;

public class ShowMainQuestExtensionCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		var popup = GetInstance<MainQuestExtension>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/MainQuestPanel";
	}

	protected override string GetInjectName() 
	{
		return "MainQuestExtension";
	}
}
