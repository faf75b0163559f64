/*
 * Renders one slot of the hero-and-scroll inventory, either as a hero card or as a combine-scroll
 * entry, and turns taps into tooltips, popups or multi-sell actions. OnShow picks the layout:
 * SetActiveCard or SetActiveScroll first sets which child widgets are visible, then ShowCard or
 * ShowScroll fills them. Taps go through OnClickObj, which builds an info action for heroes and
 * scrolls and passes it to CheckViewState. In the MULTI_SELL view state that action is skipped,
 * and the item is added to the sell list or a sell popup opens instead. Tapping wg_select takes a
 * listed item off again, and Overlay picks its overlay set from the same view state.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.lockFunction;
using rot.main.signals;
using UnityEngine;

public class NormalInventoryItemView : BaseInventoryItemView
{

    public UILabel enchant;

    public UISprite bg_quality;

    public UISprite icon;

    public UISprite icon_support;

    public UISprite inUse;

    public UISprite icon_top;

    public UILabel lv;

    public UILabel name;

    public UISprite star;

    public GameObject wg_select;

    public GameObject flash;

    public GameObject crown;

    public CustomProgressBar progressBar;

    public InventoryItemLockedView wg_locked;

    /// <summary>
    /// Both services are resolved once in Awake; the click handlers and CheckViewState read them
    /// without looking them up again.
    /// </summary>
    private SignalManager signalManager;
    private GameStaticData gameStaticData;

    protected override void Awake()
    {
        base.Awake();
        // UIDragScrollView lets a drag that starts on this item scroll the list that contains it.
        gameObject.AddComponent<UIDragScrollView>();
        signalManager = drataTo.Utils.Core.Service.Get<SignalManager>();
        gameStaticData = drataTo.Utils.Core.Service.Get<GameStaticData>();
    }

    protected override void Start()
    {
        base.Start();
        // wg_select has its own click handler, separate from the item's main click, so it can take
        // the item off the sell list.
        UIEventListener.Get(wg_select).onClick += ClickWgSelect;
    }

    /// <summary>
    /// Collect types other than HERO and COMBINE_SCROLL match no case, so nothing is shown or
    /// hidden for them.
    /// </summary>
    protected override void OnShow(ICollectData collectData)
    {
        switch (collectData.collectType)
        {
            case CollectType.HERO:
                SetActiveCard();
                ShowCard(collectData);
                break;
            case CollectType.COMBINE_SCROLL:
                SetActiveScroll();
                ShowScroll(collectData);
                break;
        }
    }

    /// <summary>
    /// Runs Show again with the current collectData, so labels and overlays pick up a change to the
    /// sell list.
    /// </summary>
    public void RefreshView()
    {
        Show(collectData);
    }

    /// <summary>
    /// The two layouts share the background sprite on this object, so this branch sets "cardBg" and
    /// ShowScroll sets "empty". Widget content comes from InventoryTools.ShowCard, checked against
    /// the team that GetTeamID returns.
    /// </summary>
    protected virtual void ShowCard(ICollectData collectData)
    {
        InventoryTools.ShowCard(collectData as HeroCollectData, GetTeamID()
            , lv
            , name
            , enchant
            , icon
            , bg_quality
            , icon_support
            , inUse
            , icon_top
            , star);
        UILabel inUseText = inUse.GetComponentInChildren<UILabel>();
        UISprite widget = this.GetComponent<UISprite>();
        widget.spriteName = "cardBg";
        // The in-use label is optional; when the child UILabel is missing, only its text is
        // skipped.
        if (inUseText)
        {
            inUseText.text = LocalizationText.IN_USE;
        }

        // The hero in slot 0 of the team shows the crown in place of the in-use marker. For any
        // other slot, the marker is left as ShowCard set it and the crown stays hidden from
        // SetActiveCard.
        int slotIndex = Service.Get<UserTeam>().GetSlotInTeam(GetTeamID(), collectData.collectID);
        if(slotIndex == 0)
        {
            NGUITools.SetActive(inUse.gameObject, false);
            NGUITools.SetActiveSelf(crown, true);
        }
    }

    private void ShowScroll(ICollectData collectData)
    {
        UISprite widget = this.GetComponent<UISprite>();
        widget.spriteName = "empty";
        HeroConfig heroConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetHeroConfig();
        CombineScrollCollectData combineScrollCollectData = collectData as CombineScrollCollectData;
        InventoryTools.ShowCombineScrollInNormalInventory(combineScrollCollectData
            , name
            , icon
            , bg_quality);
        // Replaces the name InventoryTools just wrote with the short scroll name, and the next
        // line clears the quality background it set.
        name.text = Utils.GetScrollShortName(collectData.ID);
        bg_quality.spriteName = string.Empty;
        // The summon requirement is looked up by the scroll's minimum grade, as returned by
        // InventoryTools.CombineScrollMinGrade.
        ScrollSummoningRequire scrollSummoningRequire = drataTo.Utils.Core.Service.Get<ConfigManager>().GetScrollSummoningConfig()
            .GetScrollSummoningRequire(InventoryTools.CombineScrollMinGrade(collectData));
        // The bar runs from the owned quantity to the required count; for example, 4 owned of 10
        // required shows 4/10. The flash is on only while InventoryTools.ScrollAvailableSummon is
        // true.
        progressBar.SetMaxValue(scrollSummoningRequire.requiredScrolls);
        progressBar.SetCurValue(combineScrollCollectData.quantity);
        NGUITools.SetActiveSelf(progressBar.gameObject, true);
        NGUITools.SetActive(flash.gameObject, InventoryTools.ScrollAvailableSummon(collectData));
    }

    /// <summary>
    /// Turns on every card widget and hides the in-use marker, flash, crown and progress bar. Any
    /// of these left on by an earlier scroll or card is cleared, and ShowCard then decides on the
    /// crown.
    /// </summary>
    private void SetActiveCard()
    {
        NGUITools.SetActive(enchant.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(icon_top.gameObject, true);
        NGUITools.SetActive(lv.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);
        NGUITools.SetActive(inUse.gameObject, false);
        NGUITools.SetActive(flash.gameObject, false);
        NGUITools.SetActiveSelf(crown, false);
        NGUITools.SetActiveSelf(progressBar.gameObject, false);
    }

    /// <summary>
    /// Hides every widget first, then turns back on only the icon, name and quality background.
    /// ShowScroll then shows the progress bar and sets the flash itself.
    /// </summary>
    private void SetActiveScroll()
    {
        NGUITools.SetActive(enchant.gameObject, false);
        NGUITools.SetActive(bg_quality.gameObject, false);
        NGUITools.SetActive(icon.gameObject, false);
        NGUITools.SetActive(icon_support.gameObject, false);
        NGUITools.SetActive(icon_top.gameObject, false);
        NGUITools.SetActive(lv.gameObject, false);
        NGUITools.SetActive(name.gameObject, false);
        NGUITools.SetActive(star.gameObject, false);
        NGUITools.SetActive(inUse.gameObject, false);
        NGUITools.SetActive(flash.gameObject, false);
        NGUITools.SetActiveSelf(crown, false);
        NGUITools.SetActiveSelf(progressBar.gameObject, false);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
    }

    /// <summary>
    /// While gameStaticData.isShowTeamArrow is set, a hero tap cancels the pending add-to-team
    /// instead of opening the tooltip. Types other than HERO and COMBINE_SCROLL are ignored here.
    /// </summary>
    protected override void OnClickObj(GameObject obj)
    {
        switch (collectType)
        {
            case CollectType.HERO:
                if (!gameStaticData.isShowTeamArrow)
                {
                    ClickItemHero();
                }
                else
                {
                    signalManager.cancelAddHeroToTeamSignal.Dispatch();
                }
                break;
            case CollectType.COMBINE_SCROLL:
                ClickScroll();
                break;
        }
    }

    /// <summary>
    /// Returns the team that ShowCard and the slot lookup check against; the default is the dungeon
    /// team from UserData, and an override changes both.
    /// </summary>
    protected virtual Purpose GetTeamID()
    {
        return Service.Get<UserData>().dungeonTeamID;
    }

    /// <summary>
    /// Nothing happens when collectData is null. Otherwise the tooltip gets two actions:
    /// eventSelectCard passes this card to ModifyTeamCacheData, and eventSellEquipment opens the
    /// hero info popup. Both run only after CheckViewState lets showInfo execute.
    /// </summary>
    private void ClickItemHero()
    {
        if (collectData != null)
        {
            EventDelegate eventDelegate = new EventDelegate(delegate()
            {
                EventDelegate eventSellEquipment = new EventDelegate(delegate()
                {
                    // Looks up the NormalInventoryView above this item, so the hero popup receives
                    // the whole list that inventory holds alongside the chosen hero.
                    AbstractInventoryView inventoryView = NGUITools.FindInParents<NormalInventoryView>(this.gameObject);
                    // Asks for the list's scroll position to be saved, and closes the hero and
                    // item popups, before the hero info popup is shown.
                    signalManager.saveInventoryScrollPointSignal.Dispatch(true);
                    signalManager.hideHeroAndItemPopupSignal.Dispatch();
                    signalManager.showHeroInfoPopupSignal.Dispatch(inventoryView.collectdata, collectData as HeroCollectData);
                });
                EventDelegate eventSelectCard = new EventDelegate(delegate()
                {
                    Service.Get<ModifyTeamCacheData>().OnSelectInventoryCard(gameObject);
                });
                Service.Get<SignalManager>().showInventoryCardTooltipSignal.Dispatch(new ShowInventoryCardTooltipParameter(this.gameObject, eventSelectCard, eventSellEquipment));
            });
            CheckViewState(eventDelegate);
        }
    }

    private void ClickScroll()
    {
        EventDelegate eventDelegate = new EventDelegate(delegate()
        {
            Service.Get<SignalManager>().showScrollSummonInfoPopupSignal.Dispatch(collectData as CombineScrollCollectData);
        });
        CheckViewState(eventDelegate);
    }

    /// <summary>
    /// In MULTI_SELL state, heroes and equipment are added to the sell list only when MultiSellData
    /// does not already hold their collectID, so a second tap does nothing. Combine scrolls open
    /// the sell-scroll popup, and showInfo never runs. In any other state, showInfo runs when it is
    /// not null.
    /// </summary>
    private void CheckViewState(EventDelegate showInfo)
    {
        if (gameStaticData.GetCurViewState() == ViewState.MULTI_SELL)
        {
            switch (collectType)
            {
                case CollectType.HERO:
                case CollectType.EQUIPMENT:
                    if (!Service.Get<MultiSellData>().Constains(collectData.collectID))
                    {
                        signalManager.addEquipmentToSellListSignal.Dispatch(collectData.collectID);
                        RefreshView();
                    }
                    break;
                case CollectType.COMBINE_SCROLL:
                    Service.Get<SignalManager>().showSellScrollPopupSignal.Dispatch(collectData as CombineScrollCollectData);
                    break;
            }
        }
        else if (showInfo != null)
        {
            showInfo.Execute();
        }
    }

    /// <summary>
    /// The reverse of the multi-sell add: it acts only in MULTI_SELL state and only for an item
    /// already on the list, removing it and redrawing.
    /// </summary>
    private void ClickWgSelect(GameObject o)
    {
        if (gameStaticData.GetCurViewState() == ViewState.MULTI_SELL)
        {
            if (Service.Get<MultiSellData>().Constains(collectData.collectID))
            {
                signalManager.removeEquipmentFromSellListSignal.Dispatch(collectData.collectID);
                RefreshView();
            }
        }
    }

    /// <summary>
    /// Reads the view state each time overlays are requested, so entering or leaving multi-sell
    /// changes the overlays on the next Show.
    /// </summary>
    protected override System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> Overlay()
    {
        return Service.Get<GameStaticData>().GetCurViewState() == ViewState.MULTI_SELL ? SellStateOverlayConfig() : NormalStateOverLayConfig();
    }

    protected virtual System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> NormalStateOverLayConfig()
    {
        return new System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay>();
    }

    /// <summary>
    /// In sell state, SellItemOverlay drives wg_select for this collectID, and LockItemOverlay
    /// drives wg_locked.
    /// </summary>
    protected virtual System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> SellStateOverlayConfig()
    {
        return new System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay>()
        {
            new rot.main.inventoryOverlay.SellItemOverlay(collectData.collectID, wg_select),
            new rot.main.inventoryOverlay.LockItemOverlay(wg_locked, collectData),
        };
    }

}
