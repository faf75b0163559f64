using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

// The cards drawn from a chest: each result is an item's JSON (as the BUY_ITEM answer's "result" holds it).
public class ShowChestShopBoughtPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public string[] results { get; set; }

	[Inject]
	public int chestId { get; set; }

	[Inject]
	public bool isFakeData { get; set; }

	public override void Execute()
	{
		ISFSArray items = SFSArray.NewInstance();
		for (int i = 0; results != null && i < results.Length; i++)
		{
			items.AddSFSObject(SFSObject.NewFromJsonData(results[i]));
		}
		ChestShopBoughtPopup popup = GetInstance<ChestShopBoughtPopup>();
		popup.Show(items, chestId, isFakeData);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ChestShopBoughtPopup";
	}

	protected override string GetInjectName()
	{
		return "ChestShopBoughtPopup";
	}
}
