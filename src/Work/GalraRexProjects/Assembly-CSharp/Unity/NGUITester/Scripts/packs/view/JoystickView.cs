/*
 * Connects the RotJoystick on the same object to a callback. Init publishes the joystick in
 * GameStaticData and subscribes to start, drag and finish, each of which is forwarded as an
 * ActionType. The callback must be set before any input arrives.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.utils;

namespace rot.main.view
{
    public class JoystickView : View
    {
        public ICallback callback;

        [HideInInspector]
        public GameObject obj;

        public void Init()
        {
            RotJoystick rotJoystick = GetComponent<RotJoystick>();
            Service.Get<GameStaticData>().joystick = rotJoystick;

            rotJoystick.onStartDelegate += OnJoystickStart;
            rotJoystick.onDragDelegate += OnJoystickDrag;
            rotJoystick.onFinishDelegate += OnJoystickFinish;
        }

        public void Hide()
        {
            obj.SetActive(false);
        }

        private void OnJoystickStart()
        {
            callback.Callback(rot.utils.ActionType.JOYSTICK_MOVE_START, null);
        }

        private void OnJoystickDrag(Vector2 delta)
        {
            // Maps the drag's x to x and its y to z on the ground plane and normalizes the result,
            // so only the direction is sent. For example, (3,4) becomes (0.6,0,0.8). A zero delta
            // normalizes to the zero vector.
            Vector3 camDirection = new Vector3(delta.x, 0, delta.y).normalized;

            callback.Callback(rot.utils.ActionType.JOYSTICK_MOVE, new object[] { camDirection });
        }

        private void OnJoystickFinish()
        {
            callback.Callback(rot.utils.ActionType.JOYSTICK_MOVE_END, null);
        }
    }
}
