using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;
using UnityEngine;

// The shop of gold and gems: a tab for each (DrawShopTab.Gold, DrawShopTab.Gem); leaving it runs the way back
// that the opener gave.
public class ResourcesShopPopup : BasePopup
{
	public GameObject goldTab;
	public GameObject gemTab;
	public ButtonView goldTabBtn;
	public ButtonView gemTabBtn;

	private EventDelegate exitDelegate;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() => { BackPopup(null); });
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
			Localization.Get("SHOP"), onBack, UserResourcesLeftCornerType.None));
		goldTabBtn.clickSignal.AddListener(ShowGold);
		gemTabBtn.clickSignal.AddListener(ShowGem);
	}

	public void Show(DrawShopTab tab, EventDelegate exitDelegate)
	{
		this.exitDelegate = exitDelegate;
		NGUITools.SetActive(gameObject, true);
		ShowTab(tab);
	}

	void ShowGold()
	{
		ShowTab(DrawShopTab.Gold);
	}

	void ShowGem()
	{
		ShowTab(DrawShopTab.Gem);
	}

	private void ShowTab(DrawShopTab tab)
	{
		NGUITools.SetActive(goldTab, tab == DrawShopTab.Gold);
		NGUITools.SetActive(gemTab, tab == DrawShopTab.Gem);
	}

	protected override void BackPopup(GameObject o)
	{
		base.BackPopup(o);
		if (exitDelegate != null)
		{
			EventDelegate exit = exitDelegate;
			exitDelegate = null;
			exit.Execute();
		}
	}
}
