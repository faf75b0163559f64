using strange.extensions.mediation.impl;
using UnityEngine;

// One tab (weapon, armor, accessory) of the equipment popup: EquipmentPopup.InitTab gives it its type; a tap asks for
// that tab (the mediator dispatches ChangeEquipmentInventoryTabSignal) and OnChangeTab lights the tab that is shown.
public class EquipmentInventoryTabView : View
{
	public GameObject wg_selected;

	public EquipmentType type;

	public System.Action<EquipmentType> onClick;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(gameObject).onClick += OnClick;
	}

	public void Init(EquipmentType type)
	{
		this.type = type;
	}

	public void OnChangeTab(EquipmentType current)
	{
		if (wg_selected != null)
		{
			NGUITools.SetActive(wg_selected, current == type);
		}
	}

	private void OnClick(GameObject o)
	{
		if (onClick != null)
		{
			onClick(type);
		}
	}
}
