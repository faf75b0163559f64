/*
 * Asks for confirmation before summoning from a collected scroll. Show stores the scroll data and
 * creates the card view inside the container the first time, then reuses it. Yes hides the popup
 * and dispatches the summon signal with the stored collect ID, while cancel only hides it.
 */
using drataTo.Utils.Core;

using rot.main.datamanager;

using UnityEngine;

public class ScrollSummonConfirmPopup : BasePopup
{
    public GameObject container;

    public GameObject btn_cancel;
    public GameObject btn_yes;

    private ScrollSummonCardView cardView;
    private CombineScrollCollectData scrollCollectData;

    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btn_yes).onClick += Yes;
        UIEventListener.Get(btn_cancel).onClick += Hide;
    }

    public void Show(CombineScrollCollectData combineScrollCollectData)
    {
        NGUITools.SetActive(gameObject, true);

        scrollCollectData = combineScrollCollectData;

        if (cardView == null)
        {
            cardView = InventoryTools.InstantiateItem<ScrollSummonCardView>(container);
        }

        cardView.Show(combineScrollCollectData.ID);
    }

    private void Hide(GameObject o)
    {
        Hide();
    }

    private void Yes(GameObject o)
    {
        Hide();
        // This depends on Show having stored scrollCollectData first.
        Service.Get<SignalManager>().sendScrollSummoningSignal.Dispatch(scrollCollectData.collectID);
    }
}
