/*
 * Helpers for the camera shake: the shared clock and quaternion normalisation.
 */
using UnityEngine;
namespace utils.camshake
{
    public class ShakeTools
    {
        #region Timer
        public static float GetCurrentTime()
        {
            // Unity's scaled game time, so shakes slow down or freeze along with Time.timeScale.
            float time = UnityEngine.Time.time;
            return time;
        }
        #endregion

        public static void NormalizeQuaternion(ref Quaternion q)
        {
            float sum = 0f;
            for (int i = 0; i < 4; ++i)
                sum += q[i] * q[i];

            // Each of the four components is divided by the magnitude. A zero quaternion would
            // divide by zero.
            float magnitudeInverse = 1f / Mathf.Sqrt(sum);

            for (int i = 0; i < 4; ++i)
                q[i] *= magnitudeInverse;
        }
    }
}
