/*
 * Shakes a camera by offsetting its local position and rotation from the pose captured at Start,
 * in one or more steps within a fixed duration. Play records the start time and builds a working
 * Shaker copied from sampleShaker. Each frame, Update turns the elapsed time into the shaker's
 * remaining lifetime and calls UpdateTransform, which drives a sine/cosine wobble whose amplitude
 * shrinks after each full cycle. When a step's lifetime runs out, a new step with fresh random
 * axis signs begins until numberOfSteps is used up, and Stop after duration restores the captured
 * pose. Start must have found a camera before the shake runs or stops, since both use the
 * transform it stores.
 */
using System;
using UnityEngine;

namespace utils.camshake
{
    [System.Serializable]
    [AddComponentMenu("Miscellaneous/ShakeCameraSystem")]
    [ExecuteInEditMode]
    public class ShakeCameraSystem : MonoBehaviour
    {
        public float duration = 1;
        public int numberOfSteps = 1;
        public bool playOnAwake = true;
        public float startDelay = 0;

        [SerializeField]
        public Shaker sampleShaker = new Shaker();


        private Transform camTrans;
        private Vector3 originPosition;
        private Quaternion originRotation;
        private Vector3 camOffset;
        private Quaternion camRot;
        private Shaker curShaker;

        private float _shakeStartTime = 0;
        private int _curSteps = 0;

        private bool isPlaying;
        private float startTime;

        /// <summary>
        /// Per-axis signs of +1 or -1 set by GenerateSeed. They flip the wobble direction of each
        /// axis for the current step.
        /// </summary>
        private int mod1 = 1, mod2 = 1, mod3 = 1;

        /// <summary>
        /// Seconds from Play to the creation of the current step's shaker. Update adds this back so
        /// that each new step's lifetime restarts near startLifetime.
        /// </summary>
        private float stepTime;

        private const float minShakeValue = 0.001f;
        private const float minRotationValue = 0.001f;

        public void Play()
        {
            isPlaying = true;
            // Both clocks start at the same moment. _shakeStartTime measures the whole shake
            // against startDelay and duration, while startTime measures the current wave cycle.
            _shakeStartTime = ShakeTools.GetCurrentTime();
            _curSteps = numberOfSteps;

            startTime = ShakeTools.GetCurrentTime();
            CreateShaker();
        }

        public void Pause()
        {
            // Pause only stops Update from moving the camera and leaves the pose where it is. Play
            // starts a fresh shake rather than resuming this one.
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            ResetToBeginning();
        }

        public bool IsPlaying()
        {
            return isPlaying;
        }

        public float GetTime()
        {
            // Measured from Play, so the start delay is included.
            return ShakeTools.GetCurrentTime() - _shakeStartTime;
        }

        private void ResetToBeginning()
        {
            camTrans.localPosition = originPosition;
            camTrans.localRotation = originRotation;
        }

        #region Utils

        private void CreateShaker()
        {
            GenerateSeed();
            // The copy gets its own shakeDistance and rotationStrength, so the decay applied to
            // them later does not alter sampleShaker.
            curShaker = new Shaker(sampleShaker);

            stepTime = ShakeTools.GetCurrentTime() - _shakeStartTime;
        }

        #endregion

        #region Timer

        private void UpdateTransform()
        {
            if (curShaker.lifeTime > 0)
            {
                // Normalised step progress from 0 to 1, used to sample the amount and speed
                // curves. Example: startLifetime 0.5 and lifeTime 0.3 give 1 - 0.6 = 0.4.
                var curTime = 1 - (curShaker.lifeTime / curShaker.startLifetime);

                Vector3 position = curShaker.positionAmount.GetCurrentAmount(curTime);
                Vector3 rotation = curShaker.rotationAmount.GetCurrentAmount(curTime);

                // Once decay has pushed a strength down to the minimum, the frame returns without
                // moving the camera. The camera then stays at its last pose until the step or the
                // shake ends.
                if (Mathf.Abs(rotation.sqrMagnitude) > 0.00001f && curShaker.rotationStrength <= minRotationValue)
                {
                    return;
                }
                if (Mathf.Abs(position.sqrMagnitude) > 0.00001f && Mathf.Abs(sampleShaker.shakeDistance) > 0.00001f && curShaker.shakeDistance <= minShakeValue)
                {
                    return;
                }

                // divided by the speed at which the rotation changes to half its value    
                float t = (ShakeTools.GetCurrentTime() - startTime) * curShaker.speed.GetCurrentValue(curTime);
                camOffset = new Vector3(
                    mod1 * Mathf.Sin(t) * (position.x * curShaker.shakeDistance),
                    mod2 * Mathf.Cos(t) * (position.y * curShaker.shakeDistance),
                    mod3 * Mathf.Sin(t) * (position.z * curShaker.shakeDistance));

                camRot = Quaternion.Euler(
                    mod1 * Mathf.Cos(t) * (rotation.x * curShaker.rotationStrength),
                    mod2 * Mathf.Sin(t) * (rotation.y * curShaker.rotationStrength),
                    mod3 * Mathf.Cos(t) * (rotation.z * curShaker.rotationStrength));

                // Quaternion.Euler already gives a unit quaternion, so this only removes float
                // drift before the result is combined with the origin rotation.
                ShakeTools.NormalizeQuaternion(ref camRot);

                camTrans.localPosition = originPosition + camOffset;
                camTrans.localRotation = originRotation * camRot;

                // After each full cycle the phase restarts and both amplitudes are multiplied by 1
                // - decay. A decay of 0.25 turns a distance of 0.1 into 0.075, and the default
                // constant decay of 0 leaves them unchanged.
                if (t > 2 * Mathf.PI)
                {
                    startTime = ShakeTools.GetCurrentTime();

                    float diff = 1 - Mathf.Clamp01(curShaker.decay.GetCurrentValue(curTime));

                    curShaker.shakeDistance = curShaker.shakeDistance * diff;
                    curShaker.rotationStrength = curShaker.rotationStrength * diff;
                }
            }
            else
            {
                // After the last step, _curSteps keeps falling each frame and nothing moves until
                // Update reaches duration.
                _curSteps--;

                if (_curSteps > 0)
                {
                    CreateShaker();
                }
            }
        }

        #endregion

        #region Utils

        private void GenerateSeed()
        {
            Vector3 i = UnityEngine.Random.insideUnitSphere;

            // The sign is +1 only when the component exceeds 0.5, otherwise it is -1.
            mod1 = i.x > 0.5f ? 1 : -1;
            mod2 = i.y > 0.5f ? 1 : -1;
            mod3 = i.z > 0.5f ? 1 : -1;
        }

        #endregion

        #region unityEngine

        public void Start()
        {
            Camera cam;

            // Uses the Camera on this GameObject when there is one, else the main camera. With
            // neither, no transform is stored and Play is not called.
            if (camera != null)
            {
                cam = camera;
            }
            else
            {
                cam = Camera.main;
            }

            if (cam != null)
            {
                camTrans = cam.transform;
                originPosition = camTrans.localPosition;
                originRotation = camTrans.localRotation;
                ResetToBeginning();

                if (playOnAwake)
                {
                    Play();
                }
            }
        }

        private void OnEnable()
        {
            // On the first enable camTrans is still null, because OnEnable runs before Start. Only
            // later re-enables restart the shake here.
            if (playOnAwake && camTrans != null)
            {
                ResetToBeginning();

                Play();
            }
        }

        public void Update()
        {
            if (isPlaying)
            {
                float shakeTimeSample = ShakeTools.GetCurrentTime();
                // This value is negative until startDelay has passed, so the camera is left alone
                // during the delay.
                float t = shakeTimeSample - _shakeStartTime - startDelay;
                if (t < 0)
                {
                    return;
                }

                // For the first step stepTime is 0, so lifeTime is startLifetime minus the elapsed
                // time, e.g. 0.5 - 0.2 = 0.3 at t = 0.2.
                curShaker.lifeTime = curShaker.startLifetime - (t) + stepTime;

                // Once the shake has lasted duration seconds past the delay, Stop ends it and
                // restores the origin pose.
                if (t >= duration)
                {
                    Stop();
                    return;
                }
                UpdateTransform();
            }
        }

        #endregion
    }
}
