/*
 * Loops obj along an L-shaped path: horizontally from start to a corner, vertically to target,
 * then the reverse legs back to start. Awake builds four disabled TweenPositions on obj, a
 * horizontal and a vertical one for each direction. The vertical durations are scaled so both legs
 * move at the same speed. Each enable plays after the delay, and DelayPlay restarts the full round
 * trip every cycle.
 */
using System.Collections;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.utils;

namespace rot.main.view
{
    public class MoveParticleLoopOnPath : View
    {
        public GameObject obj;
        public Transform start;
        public Transform target;
        public float moveTime = 0.5f;
        public float delay = 0f;        

        TweenPosition[] tweenX;
        TweenPosition[] tweenY;
        float distanceFactor;

        #region overrides

        void Awake() {
            int length = 2;
            tweenX = new TweenPosition[length];
            tweenY = new TweenPosition[length];

            // This is the ratio of vertical to horizontal distance. For start (0,0) and target
            // (200,100) it is 0.5, so with moveTime 0.5 the vertical leg lasts 0.25 s.
            distanceFactor = Tools.Abs(start.localPosition.y - target.localPosition.y) / Tools.Abs(start.localPosition.x - target.localPosition.x);

            for (int i = 0; i < length; i++) {
                tweenX[i] = obj.AddComponent<TweenPosition>();
                tweenY[i] = obj.AddComponent<TweenPosition>();
                // Scaled time is used, which matches the scaled WaitForSeconds calls that sequence
                // the legs.
                tweenX[i].ignoreTimeScale = tweenY[i].ignoreTimeScale = false;
                // Disabled so the tweens do not start on their own when added; Step drives them.
                tweenX[i].enabled = tweenY[i].enabled = false;
                tweenX[i].duration = moveTime;
                tweenY[i].duration = moveTime * distanceFactor;

                // i = 0 goes start → (target.x, start.y) → target. i = 1 goes target → (start.x,
                // target.y) → start. The corners have z = 0.
                tweenX[i].from = i == 0 ? start.localPosition : target.localPosition;                
                tweenY[i].to = i == 0 ? target.localPosition : start.localPosition;

                tweenY[i].from = i == 0 ? new Vector3(target.localPosition.x, start.localPosition.y, 0) : new Vector3(start.localPosition.x, target.localPosition.y, 0);
                tweenX[i].to = i == 0 ? new Vector3(target.localPosition.x, start.localPosition.y, 0) : new Vector3(start.localPosition.x, target.localPosition.y, 0);
            }
        }     

        /// <summary>
        /// Unity stops a component's coroutines when its object is deactivated, so re-enabling
        /// starts one fresh loop rather than stacking them.
        /// </summary>
        void OnEnable() {            
            Play();

        }
        #endregion overrides

        #region public

        public void Play() {
            StartCoroutine(DelayPlay());
        }

        public void Show() {
            obj.SetActive(true);
        }

        /// <summary>
        /// Show and Hide toggle only obj, so the looping coroutine keeps running while it is
        /// hidden.
        /// </summary>
        public void Hide() {            
            obj.SetActive(false);            
        }

        #endregion public

        #region private

        IEnumerator DelayPlay() {
            yield return new WaitForSeconds(delay);
            obj.particleSystem.Play();
            while (true) {
                StartCoroutine(Step());
                // The wait equals one full Step: moveTime × (1 + factor) per direction, times 2
                // directions. With 0.5 and 0.5 that is 1.5 s.
                yield return new WaitForSeconds(moveTime * (1 + distanceFactor) * tweenX.Length);
            }
        }

        IEnumerator Step() {
            for (int i = 0; i < tweenX.Length; i++) {
                tweenX[i].ResetToBeginning();
                tweenX[i].PlayForward();
                // The vertical tween starts only after the horizontal leg's duration, so the legs
                // run one after the other.
                yield return new WaitForSeconds(moveTime);
                tweenY[i].ResetToBeginning();
                tweenY[i].PlayForward();
                yield return new WaitForSeconds(moveTime * distanceFactor);
            }
        }        

        #endregion private
    }
}
