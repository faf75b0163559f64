using System.Collections.Generic;
using drataTo.Utils;
using drataTo.Utils.Core;

// The devil pieces (tower shards) of the DevilPiecePopup.
public class DevilPieceInventoryView : AbstractInventoryView, Observer<UserCollectData>
{
	protected override void Awake()
	{
		base.Awake();
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_SHARD.GetHashCode());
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
		return "GUIPrefabs/Inventory/DevilPieceInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 4;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.DEVIL_PIECE;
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
