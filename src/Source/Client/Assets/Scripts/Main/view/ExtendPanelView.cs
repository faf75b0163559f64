/*
 * Side panel with setting, chat and message buttons. Awake caches the UITable and wires each
 * button to dispatch its popup signal through SignalManager. Show sets each button's visibility on
 * its own flag and repositions the table.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.view
{
    public class ExtendPanelView : MonoBehaviour
    {
        public GameObject btn_setting;
        public GameObject btn_chat;
        public GameObject btn_message;

        private UITable table;

        private void Awake()
        {
            table = GetComponent <UITable>();
            UIEventListener.Get(btn_setting).onClick += ShowSettingPopup;
            UIEventListener.Get(btn_message).onClick += ShowMessagePopup;
            UIEventListener.Get(btn_chat).onClick += ShowChatPopup;
        }

        public void Show(bool activeSetting, bool activeMessage, bool activeChat)
        {
            NGUITools.SetActive(btn_setting.gameObject, activeSetting);
            NGUITools.SetActive(btn_message.gameObject, activeMessage);
            NGUITools.SetActive(btn_chat.gameObject, activeChat);

            // Repositioning after the toggles lets the table close the gaps left by hidden
            // buttons.
            table.Reposition();
        }

        private void ShowChatPopup(GameObject o)
        {
            // The chat popup opens on the chat group type currently stored in GameStaticData.
            Service.Get <SignalManager>().showChatPopupSignal.Dispatch(Service.Get <GameStaticData>().curChatGroupType);
        }

        private void ShowMessagePopup(GameObject o)
        {
            Service.Get <SignalManager>().showMessagePopupSignal.Dispatch();
        }

        private void ShowSettingPopup(GameObject o)
        {
            Service.Get <SignalManager>().showSettingPopupSignal.Dispatch();
        }
    }
}
