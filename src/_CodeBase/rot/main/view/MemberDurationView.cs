/*
 * Sets a UISlider on the same GameObject, cached in Awake, to a given fraction.
 */
using UnityEngine;

namespace rot.main.view
{
    public class MemberDurationView : MonoBehaviour
    {
		private UISlider bar;

        void Awake () {
			bar = GetComponent<UISlider>();
		}


		public void SetDuration (float percent) {
			bar.value = percent;
		}
    }
}
