using System.Collections.Generic;
using drataTo.Utils;
using drataTo.Utils.Core;

// The combine scrolls of one star (HeroCombineScrollPopup).
public class CombineScrollInventoryView : AbstractInventoryView, Observer<UserCollectData>
{
	protected override void Awake()
	{
		base.Awake();
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.COMBINE_SCROLL.GetHashCode());
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		Service.Get<UserCollectData>().RemoveObserver(this);
	}

	protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
	{
	}

	public override string GetRowPath()
	{
		return "GUIPrefabs/Inventory/CombineScrollInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 3;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.COMBINE_SCROLL;
	}

	public void UpdateObserver(UserCollectData subcriber, int type)
	{
		if (NGUITools.GetActive(gameObject))
		{
			Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
			{
				CacheShow(true);
			});
		}
	}
}
