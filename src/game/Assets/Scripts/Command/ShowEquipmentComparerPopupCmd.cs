/*
 * Opens the equipment comparer popup on the UI_2 camera. Execute first stores the injected
 * selection in EquipmentDataManager. Only then does it fetch and show the popup, whose Show takes
 * no arguments.
 */
using rot.main.view;
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class ShowEquipmentComparerPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public EquipmentSelectData equipmentSelectData { get; set; }

	public override void Execute()
	{
		Service.Get<EquipmentDataManager>().SetEquipmentSelectData(equipmentSelectData);
		var popup = GetInstance<EquipmentComparerPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/EquipmentComparerPopup";
	}

	protected override string GetInjectName()
	{
		return "EquipmentComparerPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_2;
	}
}
