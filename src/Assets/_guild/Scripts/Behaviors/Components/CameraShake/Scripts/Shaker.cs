/*
 * Serializable settings for a camera shake. Shaker holds the lifetime, the amplitudes, and the
 * speed, decay, position and rotation amounts. ShakeAmount groups three per-axis values, and
 * ElementAmount yields either a constant or a curve value scaled by eValue. ShakeCameraSystem
 * copies a Shaker for each step and samples its amounts with the step's progress from 0 to 1.
 */
using UnityEngine;
using System;

namespace utils.camshake
{
    #region Shaker

    [System.Serializable]
    public class Shaker
    {
        /// <summary>
        /// Remaining seconds of the step. The copy constructor sets it to startLifetime, and the
        /// camera system overwrites it every frame.
        /// </summary>
        public float lifeTime;

        [SerializeField]
        public ElementAmount speed;

        [SerializeField]
        public ShakeAmount positionAmount;

        [SerializeField]
        public ShakeAmount rotationAmount;

        [SerializeField]
        public ElementAmount decay;

        // Start    
        public float startLifetime = 0.5f;
        public float shakeDistance = 0.1f;
        public float rotationStrength = 1;

        public Shaker()
        {
            speed = new ElementAmount();
            positionAmount = new ShakeAmount();
            rotationAmount = new ShakeAmount();
            decay = new ElementAmount();

            // The default phase speed is a constant 50 radians per second, with 50 also set as the
            // curve scale in case the type is switched.
            speed.eConstant = 50;
            speed.eValue = 50;
        }

        /// <summary>
        /// Only lifeTime, startLifetime, shakeDistance and rotationStrength are copied as values.
        /// The four amount objects are shared with s, so changing their settings through the copy
        /// also changes s.
        /// </summary>
        public Shaker(Shaker s)
        {
            lifeTime = s.startLifetime;
            startLifetime = s.startLifetime;
            positionAmount = s.positionAmount;
            rotationAmount = s.rotationAmount;
            decay = s.decay;
            speed = s.speed;
            shakeDistance = s.shakeDistance;
            rotationStrength = s.rotationStrength;
        }
    }
    #endregion

    [Serializable]
    public class ShakeAmount
    {
        [SerializeField]
        public ElementAmount x;

        [SerializeField]
        public ElementAmount y;

        [SerializeField]
        public ElementAmount z;

        [SerializeField]
        private ElementType sType;

        public ShakeAmount()
        {
            sType = ElementType.Constant;
            x = new ElementAmount();
            y = new ElementAmount();
            z = new ElementAmount();
        }

        public ShakeAmount(ShakeAmount s)
        {
            x = s.x;
            y = s.y;
            z = s.z;
        }

        public ElementType type
        {
            get
            {
                return sType;
            }
            // Setting the type pushes it to all three axes. Changing an axis's eType directly
            // afterwards can leave the axes out of step with sType.
            set
            {
                sType = value;
                x.eType = y.eType = z.eType = sType;
            }
        }

        public Vector3 GetCurrentAmount(float pTime = 0)
        {
            // All three axes are sampled at the same progress value.
            return new Vector3(x.GetCurrentValue(pTime), y.GetCurrentValue(pTime), z.GetCurrentValue(pTime));
        }
    }


    [Serializable]
    public class ElementAmount
    {
        [SerializeField]
        public ElementType eType;

        public float eConstant;
        public float eValue;

        [SerializeField]
        public AnimationCurve eCurve;

        public ElementAmount()
        {
            eType = ElementType.Constant;
            eConstant = 0f;
            eValue = 1f;
            eCurve = AnimationCurve.Linear(0, 0, 1, 1);
        }

        public ElementAmount(ElementAmount e)
        {
            eType = e.eType;
            eConstant = e.eConstant;
            eValue = e.eValue;
            // The curve object is shared with e, not duplicated.
            eCurve = e.eCurve;
        }

        /// <summary>
        /// Constant mode ignores pTime. Otherwise the curve value is scaled by eValue, e.g. the
        /// default linear 0-to-1 curve with eValue 2 gives 0.5 at pTime 0.25.
        /// </summary>
        public float GetCurrentValue(float pTime = 0)
        {
            switch (eType)
            {
                case ElementType.Constant:
                    return eConstant;

                default:
                    return eCurve.Evaluate(pTime) * eValue;
            }
        }
    }
}
