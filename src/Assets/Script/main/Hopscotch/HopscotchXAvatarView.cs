/*
 * Moves a board avatar and handles rejected moves. Move hides the silent icon, tweens the avatar
 * to a local position over half a second, plays the particle effect and hands the caller's
 * delegate to the tween's finish event. OnRejectMove plays a reject sound, shows the silent icon
 * and dispatches the block-input popup signal. A coroutine then waits two seconds, hides the icon
 * and dispatches the matching hide signal.
 */
using nFury.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HopsoctchXAvatarView : MonoBehaviour
{

    private const float TIME_MOVE_1_UNIT = 0.5f;
    const float TIME_SILENT = 2;
    public UISprite silent;
    public UISprite avatar;
    public ParticleSystem fx;
    void OnEnable()
    {
        HideSilentIcon();
    }
    public void Move(Vector3 toPosLocal, EventDelegate onFinishFx)
    {
        HideSilentIcon();
        TweenPosition tw = TweenPosition.Begin(gameObject, TIME_MOVE_1_UNIT, toPosLocal);
        // TweenPosition.Begin can return a tween that already exists on this object, so old finish
        // handlers are cleared first; only this move's delegate then fires.
        tw.ClearOnFinishedEvent();
        tw.onFinished.Add(onFinishFx);
        fx.Play();
    }
    public void OnRejectMove()
    {
        SoundManager.Get().PlaySfx(UISfx.HSX_REJECT_MOVE);
        NGUITools.SetActiveSelf(silent.gameObject, true);
        Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
        RotCoroutiner.StartCoroutine(DelayResume());
    }

    System.Collections.IEnumerator DelayResume()
    {
        yield return new WaitForSeconds(TIME_SILENT);
        HideSilentIcon();
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
    }
    public void InitPos(Vector3 localPos)
    {
        transform.localPosition = localPos;
    }
    public Vector3 GetLocalPos()
    {
        return transform.localPosition;
    }


    void HideSilentIcon()
    {
        NGUITools.SetActiveSelf(silent.gameObject, false);
    }
}
