/*
 * Turns NGUI press events into two callbacks that fire only on state changes. The down callback
 * fires when a press starts after a release, and the release callback fires when a press ends.
 * Repeated events with the same state call neither.
 */
using UnityEngine;

namespace rot.main.view
{
    public class MainquestRewardButtonView : MonoBehaviour
    {
        public OnBtnBehavior On_BtnDown;
        public OnBtnBehavior On_BtnRelease;

        private bool isPressed = false;
        private bool isHover = false;

        private float pressTime = 0;

        public delegate void OnBtnBehavior();

        void OnPress(bool isDown)
        {
            if (!isPressed && isDown)
            {
                On_BtnDown();
            }
            if (isPressed && !isDown)
            {
                On_BtnRelease();
            }
            pressTime = Time.time;
            isPressed = isDown;
        }
    }
}
