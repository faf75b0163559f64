using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// A scroll card of the combine scroll popup's list: a tap chooses the scroll for the combine and closes the popup.
public class CombineScrollInventoryItemView : BaseInventoryItemView
{
	public UISprite bg_quality;
	public UISprite icon;
	public UILabel name;
	public UILabel quantity;

	protected override void OnShow(ICollectData collectData)
	{
		InventoryTools.ShowCombineScroll(collectData as CombineScrollCollectData, name, quantity, icon, bg_quality);
	}

	protected override void OnClickObj(GameObject obj)
	{
		Service.Get<SignalManager>().selectCombineScrollSignal.Dispatch(collectData.collectID);
		Service.Get<SignalManager>().hideHeroCombineScrollPopupSignal.Dispatch();
	}
}
