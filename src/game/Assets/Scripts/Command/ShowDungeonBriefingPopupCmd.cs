/*
 * Opens the dungeon briefing popup after hiding the world map and dispatching the
 * reset-select-mate signal. The popup instance is fetched first, but both signals fire before Show
 * is called.
 */
using rot.main.signals;
using strange.extensions.signal.impl;

public class ShowDungeonBriefingPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ResetSelectMateSignal resetSelectMateSignal { get; set; }

	public override void Execute()
	{
		var popup = GetInstance<DungeonBriefingPopup>();

	    drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().hideWorldMapSignal.Dispatch();

        resetSelectMateSignal.Dispatch();

		popup.Show();
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/DungeonBriefingPopup";
	}

	protected override string GetInjectName() 
	{
		return "DungeonBriefingPopup";
	}
}
