/*
 * Full-screen fade: Show sets the duration, replaces any earlier finish callback with onFinish,
 * plays forward or in reverse, then activates.
 */
using UnityEngine;

public class FadeScreenPopup : BasePopup
{
    public TweenAlpha tweenAlpha;

    public void Show(bool isFadeIn, float duration, EventDelegate onFinish)
    {
        tweenAlpha.duration = duration;
        tweenAlpha.onFinished.Clear();
        tweenAlpha.onFinished.Add(onFinish);
        if (isFadeIn)
            tweenAlpha.PlayForward();
        else
            tweenAlpha.PlayReverse();

        NGUITools.SetActive(gameObject, true);
    }
}
