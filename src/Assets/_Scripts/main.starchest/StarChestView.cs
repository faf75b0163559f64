/*
 * One chest slot on the map star bar. Show stores the chest and its status, picks the icon and
 * tint, and shows the required stars. Clicking the icon sends the stored chest info through
 * showStarChestRewardPopupSignal.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.starchest
{
    public class StarChestView : MonoBehaviour
    {
        public int index;
        public UILabel lb_star;
        public UISprite sp_icon;
		public GameObject unlockIcon;
        private ScenarioStarChestInfo chestInfo;
        private StarChestStatus status;

		void Awake()
		{
			UIEventListener.Get(sp_icon.gameObject).onClick += OpenChest;
			var btn = sp_icon.GetComponent<UIButtonColor>();
			// With NGUI's UIButtonColor turned off, the tint set in Show is not replaced by hover
			// or press colors.
			if(btn != null)btn.enabled = false;
		}

        public void Show(ScenarioStarChestInfo chestInfo, StarChestStatus status) {
            NGUITools.SetActive(gameObject, true);
			// The extra unlock icon is visible only for UNLOCK.
			NGUITools.SetActive(unlockIcon, status == StarChestStatus.UNLOCK);

			this.chestInfo = chestInfo;
			this.status = status;

			var color = Color.white;
			var spriteName = string.Empty;
			// For index 2: LOCK gives "chest_2_close" tinted gray, UNLOCK gives "empty", and
			// CLAIMED gives "chest_2_open" in white.
			switch (status)
			{
				case StarChestStatus.LOCK:
					spriteName = "chest_"+index+"_close";
					color = Color.gray;
					break;
				case StarChestStatus.UNLOCK:
					spriteName = "empty";
					break;
				case StarChestStatus.CLAIMED:
					spriteName = "chest_"+index+"_open";
					break;
			}
			sp_icon.color = color;
			sp_icon.spriteName = spriteName;
			// The widget takes the new sprite's own size.
			sp_icon.MakePixelPerfect();
			lb_star.text = chestInfo.requiredStars.ToString();
        }
		
        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }

		void OpenChest(GameObject o)
		{
			Service.Get<SignalManager>().showStarChestRewardPopupSignal.Dispatch(chestInfo);
		}
    }
}
