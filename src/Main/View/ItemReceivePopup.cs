/*
 * Shows a congratulation popup for a received equipment item, with its name, icon, quality
 * background and star sprite looked up from its config ID. Pressing OK deactivates the popup and
 * then runs the delegate passed to Show, so Show must have been given a non-null delegate first.
 */
using UnityEngine;

namespace rot.main.view
{
  public class ItemReceivePopup : BasePopup
    {
        public UILabel tittle;
        public UILabel itemName;
        public UISprite star;
        public UISprite icon;
        public UISprite quality;
        public GameObject btn_ok;

        private EventDelegate onCloseDelegate;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn_ok).onClick += Hide;
        }

        public void Show(net.EquipmentConfigId configId,EventDelegate del)
        {
			NGUITools.SetActive(gameObject, true);
            onCloseDelegate = del;
            tittle.text = LocalizationText.CONGRATULATIONS;

            EquipmentData data = new EquipmentData(configId,0, 0);
            itemName.text = Utils.GetEquipmentName(data.GetConfigId());
			icon.spriteName = Utils.GetEquipmentIcon (data.GetConfigId (), icon);
            quality.spriteName = Utils.GetEquipmentQualityBg(data.GetConfigId());
			star.spriteName = Utils.GetEquipmenStarIcon (data.GetConfigId ());
			// Resizes the star sprite to the native size of its newly set sprite.
			star.MakePixelPerfect ();
        }

        private void Hide(GameObject o)
        {
			NGUITools.SetActive(gameObject, false);
            onCloseDelegate.Execute();
        }


    }
}
