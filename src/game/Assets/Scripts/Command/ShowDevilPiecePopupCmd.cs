/*
 * Opens the devil piece popup for the injected tower ID. The overrides name the prefab path and
 * inject name the base class uses.
 */
using rot.config;
using strange.extensions.signal.impl;

public class ShowDevilPiecePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int towerID { get; set; }

	public override void Execute()
	{
		var popup = GetInstance<DevilPiecePopup>();
		popup.Show(towerID);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/DevilPiecePopup";
	}

	protected override string GetInjectName()
	{
		return "DevilPiecePopup";
	}
}
