/*
 * Moves obj once along an L-shaped path: horizontally from start to the corner (target.x,
 * start.y), then vertically to target, each leg taking moveTime after the delay. When the vertical
 * tween finishes, the view's whole gameObject is deactivated. Playback starts on enable when
 * playOnEnable is set, or through the PlaySample overloads, which reactivate the view first.
 */
using System.Collections;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.utils;

namespace rot.main.view
{
    public class MoveParticlesOnPathView : View
    {
        public GameObject obj;
        public Transform start;
        public Transform target;
        public float moveTime = 0.5f;
        public float delay = 0f;
        public bool playOnEnable = true;

        TweenPosition tweenX;
        TweenPosition tweenY;

        #region overrides

        void Awake() {
            tweenX = obj.AddComponent<TweenPosition>();
            tweenY = obj.AddComponent<TweenPosition>();            
            tweenX.enabled = tweenY.enabled = false;            
            tweenX.from = start.localPosition;
            // The corner is the end of the horizontal tween and the start of the vertical one,
            // with z set to 0.
            tweenX.to = tweenY.from = new Vector3(target.localPosition.x, start.localPosition.y, 0);
            tweenY.to = target.localPosition;
            tweenX.duration = tweenY.duration = moveTime;
            // Deactivating the view at the end means each play needs the object reactivated first,
            // which both PlaySample overloads do.
            tweenY.onFinished.Add(new EventDelegate(() => {
                NGUITools.SetActive(gameObject, false);
            }));
        }     

        void OnEnable() {
            if (playOnEnable)
            {
                Play();
            }
        }
        #endregion overrides

        #region public

        public void Play() {
            StartCoroutine(DelayPlay());
        }

        public void PlaySample(){
            NGUITools.SetActive(gameObject, true);            
            // This overload starts the coroutine through RotCoroutiner rather than this component.
            RotCoroutiner.StartCoroutine(DelayPlay());
        }

        public void PlaySample(Vector3 startPosition, Vector3 targetPosition){
            // Cancels any pending DelayPlay on this component so two runs do not overlap.
            StopAllCoroutines();
        	NGUITools.SetActive(gameObject, true);
            NGUITools.SetActive(obj, false);
            NGUITools.SetActive(obj, true);
            // Both tweens are stopped before their endpoints are rewritten.
            tweenX.enabled = tweenY.enabled = false;

            // The positions arrive in world space and are converted through the transforms. The
            // tweens are then set from the resulting local positions.
            start.transform.position = startPosition;
            target.transform.position = targetPosition;
            // Places obj at start right away, so it does not show at its old spot during the
            // delay.
            tweenX.transform.localPosition = start.transform.localPosition;
            tweenX.from = start.localPosition;
            tweenX.to = tweenY.from = new Vector3(target.localPosition.x, start.localPosition.y, 0);
            tweenY.to = target.localPosition;
            
            StartCoroutine(DelayPlay());
        }
        #endregion public

        #region private

        IEnumerator DelayPlay() {
            yield return new WaitForSeconds(delay);
            obj.particleSystem.Play();
            tweenX.ResetToBeginning();
            tweenX.PlayForward();

            // Waiting moveTime makes the vertical leg start just as the horizontal one ends, since
            // both last moveTime.
            yield return new WaitForSeconds(moveTime);

            tweenY.ResetToBeginning();
            tweenY.PlayForward();            
        }
        #endregion private
    }
}
