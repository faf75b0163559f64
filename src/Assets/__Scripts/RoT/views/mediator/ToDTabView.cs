using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view.ToDTower;
using strange.extensions.mediation.impl;
using UnityEngine;

// A tower's tab on the towers of devils screen: locked until the tower below is beaten, lit while its tower shows.
public class ToDTabView : View
{
	public int towerId;
	public UISprite sp_bg;
	public GameObject wg_lock;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(sp_bg.gameObject).onClick += ClickTab;
	}

	public void SetCurrentTower(int currentTower)
	{
		NGUITools.SetActive(wg_lock, !TowerOfDevilUI.IsTowerUnlocked(towerId));
		sp_bg.spriteName = currentTower == towerId ? "tod_tab_enable" : "tod_tab_disable";
	}

	private void ClickTab(GameObject o)
	{
		if (TowerOfDevilUI.IsTowerUnlocked(towerId))
		{
			Service.Get<SignalManager>().changeToDTowerSignal.Dispatch(towerId);
		}
	}
}
