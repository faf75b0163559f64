/*
 * Hero card in the transcend material list. OnShow switches on the card widgets and fills them
 * from the hero's HeroData. UpdateData redraws the card, but only while it is active, when the
 * material signal fires. Tapping the card asks to add it as a material, or shows a warning once
 * the current main hero is at max transcend. Tapping wg_select removes a material instead.
 */
using drataTo.Utils;
using rot.dataManager;
using rot.main.lockFunction;
using UnityEngine;

public class TranscendInventoryItemView : BaseInventoryItemView
{

    public UILabel enchant;

    public UISprite bg_quality;

    public UISprite icon;

    public UISprite icon_support;

    public UISprite icon_top;

    public UILabel lv;

    public UILabel name;

    public UISprite star;

    public GameObject wg_select;

    public InventoryItemLockedView wg_locked;

    private HeroData heroData;


    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<UIDragScrollView>();
    }

    protected override void Start()
    {
        base.Start();
        UIEventListener.Get(wg_select).onClick += RemoveMaterial;
    }

    protected override void OnShow(ICollectData collectData)
    {
        base.OnShow(collectData);
        ActiveObject();
        // The cast assumes a hero entry; this card is filled from HeroData rather than from the
        // collect data itself.
        heroData = (collectData as HeroCollectData).GetHeroData();
        InventoryTools.ShowCard(heroData
            , lv
            , name
            , enchant
            , icon
            , bg_quality
            , icon_support
            , icon_top
            , star);
    }

    public void UpdateData()
    {
        if (NGUITools.GetActive(gameObject))
        {
            Show(collectData);
        }
    }

    protected override System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay> Overlay()
    {
        return new System.Collections.Generic.List<rot.main.inventoryOverlay.IOverlay>()
        {
            new rot.main.inventoryOverlay.InventoryTranscendOverLay(collectData.collectID, wg_select),
            new rot.main.inventoryOverlay.LockItemOverlay(wg_locked, collectData),
        };
    }

    protected override void OnClickObj(UnityEngine.GameObject obj)
    {
        HeroTranscendDataManager heroTranscendDataManager = drataTo.Utils.Core.Service.Get<HeroTranscendDataManager>() as HeroTranscendDataManager;
        bool isMaxTranscend = heroTranscendDataManager.IsCurrentMainMaxTranscend();
        // At max transcend the add request is never sent, and only the warning popup appears.
        if (isMaxTranscend)
        {
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.TRANSCEND_ADD_MATERIAL_MAX_WARNING);
        }
        else
        {
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().addTranscendMaterialSignal.Dispatch(collectData.collectID);
        }
    }

    private void RemoveMaterial(GameObject o)
    {
        rot.main.datamanager.SignalManager signalManager = drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>() as rot.main.datamanager.SignalManager;
        // The remove signal carries no collectID, so whatever listens to it decides which material
        // is removed.
        signalManager.removeTranscendMaterialSignal.Dispatch();
    }

    private void ActiveObject()
    {
        NGUITools.SetActive(enchant.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(icon_top.gameObject, true);
        NGUITools.SetActive(lv.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);
    }

}
