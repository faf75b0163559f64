using System.Collections.Generic;
using drataTo.Utils;
using drataTo.Utils.Core;

// The player's socket gems (equip and fusion popups); their changes come with the equipment's.
public class SocketGemInventoryView : AbstractInventoryView, Observer<UserCollectData>
{
	protected override void Awake()
	{
		base.Awake();
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_EQUIPMENT.GetHashCode());
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.EQUIP_EQUIPMENT.GetHashCode());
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
		return "GUIPrefabs/Inventory/SocketGemInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 4;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.SOCKET_GEM;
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
