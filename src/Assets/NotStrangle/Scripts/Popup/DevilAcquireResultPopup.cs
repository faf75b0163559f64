/*
 * Plays the shard-merge animation after a devil is acquired, then opens the hero combine result
 * for the acquired config. Show labels each shard view with the tower id and its 1-based position
 * and starts DelayStart. DelayStart scatters the shards, pulls them back into a spinning center
 * and flashes a white mask. At full white it dispatches the result, then fades out and hides the
 * popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class DevilAcquireResultPopup : BasePopup
{

    public GameObject shardContainer;
    public GameObject centerTarget;
    public ParticleSystem phase1Effect;
    public ParticleSystem phase2Effect;
    public TweenPosition shakeEffect;
    public TweenAlpha whiteMask;

    /// <summary>
    /// Half-size of the box around the center where shards land in phase one; each axis is drawn
    /// from minus to plus this value.
    /// </summary>
    public Vector2 maxRange;
    public float baseDelay;

    public float phase1Duration;
    public AnimationCurve phase1Curve;

    
    /// <summary>
    /// Each shard's pull-in time is drawn between these two durations. The max also sets the spin
    /// length and the mask timing, so every shard arrives by then.
    /// </summary>
    public float phase2MinDuration;
    public float phase2MaxDuration;
    public AnimationCurve phase2Curve;
    public int phase2NumOfCircle;

    int configID;

    private ShardConsumeEffectView[] shardViews;
    private TweenRotation tweenConsume;
	
    protected override void Awake()
    {
        base.Awake();
        shardViews = shardContainer.GetComponentsInChildren<ShardConsumeEffectView>();
        tweenConsume = centerTarget.GetComponent<TweenRotation>();
    }

    public void Show(ShowDevilAcquireResultParameter param)
    {
        NGUITools.SetActive(gameObject, true);
        configID = param.configId;
        for (int i = 0; i < shardViews.Length; i++)
        {
            shardViews[i].Show(param.towerId, i+1);
        }

        shardContainer.GetComponent<UITable>().Reposition();
        StartCoroutine(DelayStart());
    }

	
    void Hide(GameObject o)
    {
        Hide();
    }

    IEnumerator DelayStart()
    {
        yield return new WaitForSeconds(baseDelay);
        Vector3 _center = centerTarget.transform.localPosition;
        for (int i = 0; i < shardViews.Length; i++)
        {
            shardViews[i].SetMoveWithoutFrom(_center + new Vector3(Random.Range(-maxRange.x, maxRange.x), Random.Range(-maxRange.y, maxRange.y), 0), phase1Duration, phase1Curve);    
        }
        shakeEffect.ResetToBeginning();
        shakeEffect.PlayForward();
        yield return new WaitForSeconds(phase1Duration);
        phase1Effect.Play();
        yield return new WaitForSeconds(baseDelay);


        tweenConsume.from = Vector3.zero;
        // Spins phase2NumOfCircle full turns about z; for example, 3 gives 1080 degrees.
        tweenConsume.to = new Vector3(0, 0, 360 * phase2NumOfCircle);
        tweenConsume.duration = phase2MaxDuration;
        tweenConsume.animationCurve = phase2Curve;
        tweenConsume.ResetToBeginning();
        tweenConsume.PlayForward();
        for (int i = 0; i < shardViews.Length; i++)
        {
            shardViews[i].SetMoveWithoutFrom(_center, Random.Range(phase2MinDuration, phase2MaxDuration), phase2Curve);
        }
        phase2Effect.Play();
        // Starts the mask so it is fully white when the longest shard move ends. With a 2 s max
        // and a 0.5 s mask, the fade starts at 1.5 s and the result opens at 2 s.
        yield return new WaitForSeconds(phase2MaxDuration - whiteMask.duration);
        whiteMask.PlayForward();
        yield return new WaitForSeconds(whiteMask.duration);
        ShowResult();
        whiteMask.PlayReverse();
        yield return new WaitForSeconds(whiteMask.duration);
        Hide();
    }

    void ShowResult()
    {
        Service.Get<SignalManager>().showHeroCombineResultPopupSignal.Dispatch(new HeroCombineResultParameter(configID, new EventDelegate()));
    }
}

public class ShowDevilAcquireResultParameter
{
    public int configId;
    public int towerId;
    public ShowDevilAcquireResultParameter(int configId, int towerId)
    {
        this.configId = configId;
        this.towerId = towerId;
    }
}
