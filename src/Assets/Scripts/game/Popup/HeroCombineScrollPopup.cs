/*
 * Shows the combine scroll inventory filtered to one star level. Show activates the popup and
 * asks, by signal, for the inventory view to be filled with combine scrolls matching that star,
 * ordered by the combine scroll comparer. The close object deactivates the popup's GameObject.
 */
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

public class HeroCombineScrollPopup : BasePopup
{
	public CombineScrollInventoryView inventory;
	
	public GameObject close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get (close).onClick += Hide;
	}
	
	protected override void onEnable ()
	{
		base.onEnable ();
		Core.Service.Get<TutorialManager>().Dispatch(TutorialKey.HERO_COMBINE_SCROLL_POPUP);
	}

	public void Show(int star)
	{
		NGUITools.SetActive(gameObject, true);
		Core.Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventory, CollectType.COMBINE_SCROLL, InventoryType.COMBINE_SCROLL, new GetCombineScrollWithStarRule(star), new CombineScrollComparer()));
	}

	private void Hide(GameObject o)
	{
		NGUITools.SetActive (gameObject, false);
	}
}
