/*
 * Counts down a label each frame from the inspector duration, showing almost-rounded-up seconds:
 * 2.3 left shows 3, and 2.05 shows 2.
 */
using drataTo.Utils.Core;


using UnityEngine;

namespace rot.main.view
{
    public class RewardPickDurationView : MonoBehaviour
    {
        public float duration;
        UILabel lbTime;

        void Start()
        {
            lbTime = GetComponent<UILabel>();

        }

        void Update()
        {
            duration -= Time.deltaTime;
            lbTime.text = ((int)(duration + 0.9f)).ToString();

        }
    }
}
