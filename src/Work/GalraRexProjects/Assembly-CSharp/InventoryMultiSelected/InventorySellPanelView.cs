/*
 * Panel with a sell button and a cancel button that drives multi-sell mode for one collect type.
 * With an empty sell list, the sell button switches the view state to MULTI_SELL, re-sorts the
 * inventory with a rule for the type, dispatches the start signal and shows the cancel button.
 * Once items are selected, the same button opens the confirm popup instead. Cancel resets the view
 * state to NONE and dispatches the cancel signal. Instantiate anchors and raises the panel, and
 * Setup stores the collect type.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.sort;
using rot.main.sort.element;
using rot.main.view;

public class InventorySellPanelView : View
{
    public GameObject container;
    public GameObject btn_sell;
    public GameObject btn_cancelSell;

    public UITable table;

    private CollectType collectType;
    private SellSource souce;

    /// <summary>
    /// When false, CancelSellMultiEquipment only hides the cancel button and repositions the table,
    /// sending no state change or signal.
    /// </summary>
    private bool sendSignal = true;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_sell).onClick += ClickSellButton;
        UIEventListener.Get(btn_cancelSell).onClick += CancelSellMultiEquipment;
    }

    public void Instantiate(SellSource source, GameObject anchor)
    {
        souce = source;
        container.GetComponent<UIWidget>().SetAnchor(anchor);
        Utils.ShowPanelWithNextDepth(GetComponent<UIPanel>());
    }

    public void Setup(CollectType collectType)
    {
        this.collectType = collectType;

        // Reuses the cancel handler to reset the buttons, with sendSignal cleared so that setup
        // sends no view-state change or cancel signal.
        sendSignal = false;
        CancelSellMultiEquipment(null);
        sendSignal = true;
    }

    public void ClickSellButton(GameObject o)
    {
        if (Service.Get<MultiSellData>().SellListCount() == 0)
        {
            Service.Get<GameStaticData>().SetCurViewState(ViewState.MULTI_SELL);
            ShowInventoryInSellState();
            Service.Get<SignalManager>().startMultiSellSignal.Dispatch(collectType);
            NGUITools.SetActive(btn_cancelSell, true);
            table.Reposition();
        }
        else
        {
            Service.Get<SignalManager>().showMultiSellConfirmPopupSignal.Dispatch();
        }
    }

    public void CancelSellMultiEquipment(GameObject o)
    {
        if (sendSignal)
        {
            Service.Get<GameStaticData>().SetCurViewState(ViewState.NONE);
            Service.Get<SignalManager>().cancelMultiSellSignal.Dispatch();
        }

        NGUITools.SetActive(btn_cancelSell, false);
        table.Reposition();
    }

    /// <summary>
    /// Starts from the default rule. Scrolls use GetScrollHasQuantityCollectDataRule, and heroes
    /// use GetHeroWithOutTeam with HeroLockedComparer. Gems and equipment pass a null rule. Any
    /// other type keeps the default rule with no comparer.
    /// </summary>
    private void ShowInventoryInSellState()
    {
        IGetCollectDataRule getCollectDataRule = new DefaultGetCollectDataRule();
        CollectDataComparer collectDataComparer = null;

        if (collectType == CollectType.COMBINE_SCROLL)
        {
            getCollectDataRule = new GetScrollHasQuantityCollectDataRule();
        }

        if (collectType == CollectType.HERO)
        {
            getCollectDataRule = new GetHeroWithOutTeam();
            collectDataComparer = new HeroLockedComparer();
        }

        if (collectType == CollectType.SOCKET_GEM)
        {
            getCollectDataRule = null;
        }

        if (collectType == CollectType.EQUIPMENT)
        {
            getCollectDataRule = null;
        }

        Service.Get<SignalManager>().sortInventoryWithCustomRule.Dispatch(new SortInventoryCustomParameter(getCollectDataRule, collectDataComparer));
    }
}
