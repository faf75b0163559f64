using strange.extensions.mediation.impl;
using UnityEngine;

// One tab (heroes or scrolls) of the hero-and-item popup: HeroAndItemPopup.InitTab gives it its tab; a tap asks to
// change tab (the mediator dispatches OnClickInventoryTabSignal) and OnChangeTab lights the tab that is shown.
public class InventoryTabView : View
{
	public GameObject wg_selected;
	public UILabel lb_title;

	public InventoryTabType tab;

	public System.Action<InventoryTabType> onClick;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(gameObject).onClick += OnClick;
	}

	public void Init(InventoryTabType tab)
	{
		this.tab = tab;
	}

	public void OnChangeTab(InventoryTabType current)
	{
		if (wg_selected != null)
		{
			NGUITools.SetActive(wg_selected, current == tab);
		}
	}

	private void OnClick(GameObject o)
	{
		if (onClick != null)
		{
			onClick(tab);
		}
	}
}
