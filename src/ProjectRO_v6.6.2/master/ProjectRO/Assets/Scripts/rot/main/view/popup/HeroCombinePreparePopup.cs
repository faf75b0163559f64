/*
 * Plays the combine build-up. Show loads one model per anchor from the material IDs, and Play
 * waits delayStart, spawns the effect and starts a delayDuration countdown that Update runs down.
 * When the countdown ends, Forward fades the mask, recycles the effect, hides the popup and opens
 * the result popup with the same result ID and callback.
 */
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.main.datamanager;
using System.Collections;
using UnityEngine;

public class HeroCombinePreparePopup : BasePopup {
    public GameObject[] modelAnchor;
    public GameObject[] modelContainer;
    public GameObject bg;
    public Transform fxContainer;
    public UITweener maskTween;
    public float delayStart;
    public float delayDuration;
    private HeroCombinePrepareParameter param;
    private GameObject prefabCombineFx;
    private GameObject fxObject;
    private float duration;

    protected override void Awake() {
        base.Awake();
        prefabCombineFx = Resources.Load<GameObject>("Effect/Effect_UI/Misc/Combine_Fx/CombineFx");
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_COMBINE, delegate(Texture texture) {
            bg.renderer.material.mainTexture = texture;
        });
    }

    public void Show(HeroCombinePrepareParameter param) {
        NGUITools.SetActive(gameObject, true);
        this.param = param;
        // materialIds must hold at least as many entries as modelAnchor; two anchors read indices
        // 0 and 1.
        for (int i = 0; i < modelAnchor.Length; i++) {
            HeroData data = new HeroData(param.materialIds[i], 1, 0);
            Utils.LoadModelReview(data, modelAnchor[i], modelContainer[i], null);
        }
        StartCoroutine(Play());
    }

    private IEnumerator Play() {
        yield return new WaitForSeconds(delayStart);
        duration = delayDuration;
        fxObject = ObjectPool.Spawn(prefabCombineFx, fxContainer);
        SoundManager.Get().PlaySfx(UISfx.COMBINE_INPROCESS);
    }

    private IEnumerator Forward() {
        maskTween.PlayForward();
        // Waits for one full tween before cleaning up and handing over.
        yield return new WaitForSeconds(maskTween.duration);
        maskTween.ResetToBeginning();
        ObjectPool.Recycle(fxObject);
        SoundManager.Get().PlaySfx(UISfx.COMBINE_SUCCESS);
        Hide();
        Service.Get<SignalManager>().showHeroCombineResultPopupSignal.Dispatch(new HeroCombineResultParameter(param.resultId, param.callBack));
    }

    private void Update() {
        // Forward starts only once, because the countdown is no longer checked after it reaches
        // zero. With delayStart 1 and delayDuration 2, the result opens about 3 s plus the tween
        // after Show.
        if (duration > 0) {
            duration -= Time.deltaTime;
            if (duration <= 0f) {
                StartCoroutine(Forward());
            }
        }
    }
}
