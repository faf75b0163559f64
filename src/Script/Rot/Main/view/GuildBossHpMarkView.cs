/*
 * Holds the progress bar that marks the boss's hp; InitHp sets its fraction directly.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
    public class GuildBossHpMarkView : View
    {
        public UIProgressBar bar;

        public void InitHp(float percent)
        {
            this.bar.value = percent;
        }
    }
}
