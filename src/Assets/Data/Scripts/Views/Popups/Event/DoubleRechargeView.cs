/*
 * Shows the date range of the double-recharge event and opens the gem shop when its button is
 * pressed. The range is read once in Awake.
 */
using UnityEngine;
using drataTo.Utils;
using rot.main.datamanager;
using rot.tools.gameEvent;

namespace rot.main.view {
    public class DoubleRechargeView : MonoBehaviour {
        public GameObject btn;
        public UILabel lb_time;

	    void Awake() {
            UIEventListener.Get(btn).onClick += GotoGemShop;
            Show();
	    }

        void Show() {
            // This expects at least one Recharge event entry and uses the first one. Splitting on
            // a space keeps only the text before the first space of each from and to string.
            var info = Core.Service.Get<ConfigManager>().GetEventConfig().GetEventInfoByType(GameEventType.Recharge)[0];
            lb_time.text = info.from.Split(' ')[0] + " - " + info.to.Split(' ')[0];
        }

        void GotoGemShop(GameObject o) {
            Core.Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
        }
    }
}
