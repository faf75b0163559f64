/*
 * Raises On_AtkBtnPress once when a press starts. It then raises it every frame while the button
 * stays pressed and hovered more than 0.15 seconds after the last press change. Dragging out
 * clears hover, which stops the repeats.
 */
namespace rot.main.view
{
    using UnityEngine;
    public class AttackButtonView : MonoBehaviour
    {
        public delegate void OnAtkBtnPress();
        public event OnAtkBtnPress On_AtkBtnPress;

        bool isPressed = false;
        bool isHover = false;
        float pressTime = 0;
        void OnPress(bool isDown)
        {
            if (!isPressed && isDown)
                On_AtkBtnPress();
            // The timestamp resets on both press and release. A press at t=2.0 fires at once, then
            // repeats each frame after t=2.15.
            pressTime = Time.time;
            isPressed = isDown;
        }
        void OnHover(bool isOver)
        {
            isHover = isOver;
        }
        void OnDragOut()
        {
            isHover = false;
        }
        void Update()
        {
            if(isPressed && isHover)
            {
                if(Time.time - pressTime > 0.15f)
                    On_AtkBtnPress();
            }
        }
    }
   
};
