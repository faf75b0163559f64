/*
 * Row meant to show one guild member's damage info with icon, quality, name, damage and order
 * fields. Show and Hide only toggle the GameObject, and Show reads nothing from its parameter.
 */
using UnityEngine;
namespace rot.main.view {
    public class GuildMemberDamageInfoView : MonoBehaviour {
        public UISprite icon;
        public UISprite quality;
        public UILabel lbName;
        public UILabel lbDamage;
        public UILabel lbOrder;

        public void Show(GuildMemberDamageInfoParameter param) {
            NGUITools.SetActive(gameObject, true);
        }

        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
