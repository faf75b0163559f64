/*
 * One crowd-control icon slot. Show activates it and sets the sprite from the CC data's icon name;
 * Hide deactivates it.
 */
using UnityEngine;
using utils.hudtext;

namespace rot.main.view
{
    public class BossCCView : MonoBehaviour
    {
        public UISprite icon;

        public void Show(HUDCCData data)
        {
            NGUITools.SetActive(gameObject, true);
            icon.spriteName = Utils.GetBonusEffectSkillIcon(data.iconName, icon);
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

    }
}
