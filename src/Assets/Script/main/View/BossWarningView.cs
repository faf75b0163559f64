/*
 * Shows the boss warning container and plays the boss-entry sound on the first TriggerEffect call.
 * isActivated makes later calls on this instance do nothing.
 */
using nFury.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
    public class BossWarningView : View
    {
        public GameObject container;

        bool isActivated;

        internal void TriggerEffect()
        {
            if (!isActivated)
            {
                SoundManager.Get().PlaySfx(UISfx.DUNGEON_ENTER_BOSS);
                isActivated = true;
                container.SetActive(true);
            }
        }
    }
}
