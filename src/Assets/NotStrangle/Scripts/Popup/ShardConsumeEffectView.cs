/*
 * Shows one consumed shard and animates it. The icon comes from shard id 3000000 +
 * (towerID-1)*1000 + index, so tower 2, index 3 gives 3001003.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class ShardConsumeEffectView : MonoBehaviour
{
    public UISprite icon;
    public UISprite bg;
    public TweenPosition tween;
    public void Show(int towerID, int index)
    {
        var param = Service.Get<TowerOfDevilsManager>().GetShardInfo(3000000 + (towerID-1)*1000 + index);
        icon.spriteName = Utils.GetShardIcon(param, icon);
        bg.spriteName = "rock" + towerID;
    }

    /// <summary>
    /// Starts from the current local position, so a new move continues from wherever the last one
    /// stopped.
    /// </summary>
    public void SetMoveWithoutFrom(Vector3 to, float duration, AnimationCurve curve)
    {
        SetMove(transform.localPosition, to, duration, curve);
    }

    public void SetMove(Vector3 from, Vector3 to, float duration, AnimationCurve curve)
    {
        tween.from = from;
        tween.to = to;
        tween.duration = duration;
        tween.animationCurve = curve;
        tween.ResetToBeginning();
        tween.PlayForward();
    }
}
