using System.Collections.Generic;
using drataTo.Utils;
using drataTo.Utils.Core;

// The heroes a transcend may take as materials (HeroTranscendPopup).
public class TranscendInventoryView : AbstractInventoryView, Observer<UserCollectData>
{
	protected override void Awake()
	{
		base.Awake();
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_HERO.GetHashCode());
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.HERO_LOCKED.GetHashCode());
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
		return "GUIPrefabs/Inventory/TranscendInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 3;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.TRANSCEND;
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
