using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// An equipment card of the equipment popup's list. What a tap does follows the inventory's state: pick it for
// sale (multi-sell), pick or drop it as enhance material (enhance), or select it and open its comparer (equip).
public class EquipmentInventoryItemView : BaseInventoryItemView
{
	public UILabel lb_enhance;
	public UISprite bg_quality;
	public UISprite icon;
	public UISprite star;
	public UISprite gemIcon;
	public GameObject inUse;
	public GameObject selected;

	protected override void Awake()
	{
		base.Awake();
		gameObject.AddComponent<UIDragScrollView>();
	}

	protected override void OnShow(ICollectData collectData)
	{
		EquipmentCollectData equipment = collectData as EquipmentCollectData;
		GemData gem = equipment.GetEquipmentData().GetGem(0);
		InventoryTools.ShowEquipment(equipment.GetEquipmentData(), gem != null ? gem.GetID() : -1, lb_enhance, bg_quality, icon, star, gemIcon);
		NGUITools.SetActive(inUse, (equipment.GetCurrentHeroUse() != -1));
		RefreshSelected();
	}

	public void RefreshSelected()
	{
		if (collectData == null)
		{
			return;
		}
		int id = collectData.collectID;
		bool isSelected;
		if (Service.Get<GameStaticData>().GetCurViewState() == ViewState.MULTI_SELL)
		{
			isSelected = Service.Get<MultiSellData>().Constains(id);
		}
		else if (Service.Get<EquipmentDataManager>().GetEquipmentInventoryState() == EquipmentInventoryState.ENHANCE)
		{
			isSelected = Service.Get<EquipmentDataManager>().IsContainsMaterial(id);
		}
		else
		{
			isSelected = Service.Get<EquipmentDataManager>().GetSelectedData().GetEquipmentSelect() == id;
		}
		NGUITools.SetActive(selected, isSelected);
	}

	protected override void OnClickObj(GameObject obj)
	{
		if (collectData == null)
		{
			return;
		}
		int id = collectData.collectID;
		SignalManager signals = Service.Get<SignalManager>();
		EquipmentDataManager manager = Service.Get<EquipmentDataManager>();
		EquipmentCollectData equipment = (EquipmentCollectData)collectData;
		if (Service.Get<GameStaticData>().GetCurViewState() == ViewState.MULTI_SELL)
		{
			if ((equipment.GetCurrentHeroUse() != -1))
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
		}
		else if (manager.GetEquipmentInventoryState() == EquipmentInventoryState.ENHANCE)
		{
			if (id == manager.GetEquipmentMain() || (equipment.GetCurrentHeroUse() != -1))
			{
				return;
			}
			if (manager.IsContainsMaterial(id))
			{
				signals.removeEnhanceMaterialSignal.Dispatch(id);
			}
			else
			{
				signals.addEnhanceMaterialSignal.Dispatch(id);
			}
		}
		else
		{
			signals.sendChangeEquipmentSelectedSignal.Dispatch(id);
			signals.showEquipmentComparerPopupSignal.Dispatch(new EquipmentSelectData(manager.GetSelectedData()));
		}
		RefreshSelected();
	}
}
