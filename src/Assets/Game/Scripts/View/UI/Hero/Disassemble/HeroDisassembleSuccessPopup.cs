/*
 * Plays a card effect for a disassembled hero, then after a fixed delay removes it and shows the
 * scroll reward. Awake loads the effect and card prefabs once. Show spawns both from the object
 * pool and fills the card with the hero from the stored parameter. It then starts a coroutine that
 * recycles both objects, closes the hero info popup and this one, and dispatches the gift popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.core.net.model;
using rot.net.model;
using drataTo.Utils;

public class HeroDisassembleSuccessPopup : BasePopup {
    public GameObject fxContainer;
    public float delayTime;
    HeroDisassembleSuccessParameter parameter;
    GameObject prefabFx;
    GameObject prefabCore;

    protected override void Awake() {
        base.Awake();
        prefabFx = Resources.Load<GameObject>("Effect/Effect_UI/Misc/Card/Card3");
        prefabCore = Resources.Load<GameObject>("Prefabs/Card/CardCore");
    }
    
    public void Show(HeroDisassembleSuccessParameter parameter) {
        NGUITools.SetActiveSelf(gameObject, true);
        this.parameter = parameter;
        var fx = ObjectPool.Spawn(prefabFx, fxContainer.transform);
        // The card is parented to the first frame of the first effect, so it follows that frame's
        // transform while the effect plays.
        var core = ObjectPool.Spawn(prefabCore, fx.GetComponent<PlayEffectByFrame>().effects[0].frames[0].parent.transform);
        DisplayHero(core);
        StartCoroutine(FinishEffect(fx, core));
    }

    IEnumerator FinishEffect(GameObject _fx, GameObject _core) {
        // delayTime is set in the inspector, and the whole reward step waits on it.
        yield return new WaitForSeconds(delayTime);
        _fx.GetComponent<PlayEffectByFrame>().Stop();
        ObjectPool.Recycle(_fx);
        ObjectPool.Recycle(_core);
        Service.Get<SignalManager>().hideHeroInfoPopupSignal.Dispatch();
        Hide();
        // The reward is a single scroll gift; the scroll id is turned into a string by
        // concatenation.
        GiftInfo giftInfo = new GiftInfo(GiftType.SCROLL, parameter.amount, parameter.scrollId + "");
        List<GiftInfo> list = new List<GiftInfo>();
        list.Add(giftInfo);
        Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(list);
    }
    
    /// <summary>
    /// Builds a bare ItemInfo that holds only the hero type and config id for the 3D card view.
    /// </summary>
    void DisplayHero(GameObject objCore) {
        ItemInfo itemInfo = new ItemInfo();
        itemInfo.type = ItemInfo.Type.Hero;
        itemInfo.configId = parameter.heroConfigId.ToString();
        objCore.GetComponent<ItemInfo3DCoreView>().Show(itemInfo);
    }
}
