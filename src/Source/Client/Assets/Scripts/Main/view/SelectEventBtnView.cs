/*
 * Tab button for one event. Each time it is enabled it passes the enum name, such as
 * "ScenarioClear", to Utils.CheckEventAvailable and stays visible only if that event is available.
 */
using UnityEngine;
using drataTo.Utils.Core;
using SmartFoxClientAPI.Data;

namespace rot.main.view
{
    public class SelectEventBtnView : MonoBehaviour
    {
        public enum EventType {
            Recharge,
            ScenarioClear,
            GemAccumulation
        }

        public EventType type;
        private UITable parentTable;

        private void Awake()
        {
            parentTable = transform.parent.GetComponent <UITable>();
        }

        void OnEnable()
        {
            Show();
        }

        private void Show()
        {
            bool eventAvailable = Utils.CheckEventAvailable(type.ToString());
            // When an active tab is hidden, the objects its UIToggledObjects activates are turned
            // off too, so its content doesn't stay visible.
            if (NGUITools.GetActive(gameObject) && !eventAvailable)
            {
                UIToggledObjects tween = GetComponent <UIToggledObjects> ();
                if (tween)
                {
                    for (int i = 0; i < tween.activate.Count; i++)
                    {
                        NGUITools.SetActive(tween.activate[i], false);
                    }
                }
            }

            NGUITools.SetActive(gameObject, eventAvailable);
           
            parentTable.Reposition();
        }
    }
}
