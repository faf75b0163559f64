using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// A socket gem card. A tap follows the gem inventory's state: pick the gem for the equipment being socketed
// (equip), pick or drop it as fusion material (upgrade), pick it for sale (multi-sell), or open its info.
public class SocketGemInventoryItemView : BaseInventoryItemView
{
	public UISprite icon;
	public UISprite bg_quality;
	public UILabel lbName;
	public GameObject inUse;
	public GameObject selected;

	protected override void Awake()
	{
		base.Awake();
		gameObject.AddComponent<UIDragScrollView>();
	}

	protected override void OnShow(ICollectData collectData)
	{
		GemCollectData gem = (GemCollectData)collectData;
		GemData data = gem.GetData();
		icon.spriteName = Utils.GetSocketGemIcon(data.stats, icon);
		bg_quality.spriteName = Utils.GetSocketGemQualityBg(data.stats.grade);
		lbName.text = Utils.GetSocketGemName(data.stats);
		NGUITools.SetActive(inUse, gem.IsAddedToEquipment());
		RefreshSelected();
	}

	public void RefreshSelected()
	{
		if (collectData == null)
		{
			return;
		}
		int id = collectData.collectID;
		SocketGemDataManager manager = Service.Get<SocketGemDataManager>();
		bool isSelected;
		if (Service.Get<GameStaticData>().GetCurViewState() == ViewState.MULTI_SELL)
		{
			isSelected = Service.Get<MultiSellData>().Constains(id);
		}
		else if (manager.GetSocketGemInventoryState() == SocketGemInventoryState.UPGRADE)
		{
			isSelected = manager.IsFusionMaterial(id);
		}
		else
		{
			isSelected = manager.GetSocketGemInventoryState() == SocketGemInventoryState.EQUIP && manager.GetSelectedData().GetGemSelect() == id;
		}
		NGUITools.SetActive(selected, isSelected);
	}

	protected override void OnClickObj(GameObject obj)
	{
		if (collectData == null)
		{
			return;
		}
		GemCollectData gem = (GemCollectData)collectData;
		int id = gem.collectID;
		SignalManager signals = Service.Get<SignalManager>();
		SocketGemDataManager manager = Service.Get<SocketGemDataManager>();
		if (Service.Get<GameStaticData>().GetCurViewState() == ViewState.MULTI_SELL)
		{
			if (gem.IsAddedToEquipment())
			{
				return;
			}
			if (Service.Get<MultiSellData>().Constains(id))
			{
				signals.removeEquipmentFromSellListSignal.Dispatch(id);
			}
			else
			{
				signals.addEquipmentToSellListSignal.Dispatch(id);
			}
			RefreshSelected();
			return;
		}
		switch (manager.GetSocketGemInventoryState())
		{
		case SocketGemInventoryState.EQUIP:
			manager.GetSelectedData().gemCollectId = id;
			signals.showSocketGemSelectedToEquipSignal.Dispatch(gem);
			break;
		case SocketGemInventoryState.UPGRADE:
			if (gem.IsAddedToEquipment())
			{
				return;
			}
			if (manager.IsFusionMaterial(id))
			{
				signals.removeSocketGemFusionMaterialSignal.Dispatch(id);
			}
			else
			{
				signals.addSocketGemFusionMaterialSignal.Dispatch(id);
			}
			break;
		default:
			signals.showSocketGemInventoryInfoPopupSignal.Dispatch(id);
			break;
		}
		RefreshSelected();
	}
}
