/*
 * Shows a guild boss fight result. SetResult writes the total and current damage and the boss's hp
 * over its max hp. Two bars show current and initial hp as fractions of max hp, and the parameter
 * class carries those five values.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class GuildBossDamageResultView : View
    {
        public UILabel lbTotalDamage;
        public UILabel lbBossHp;
        public UIProgressBar bossCurHpBar;
        public UIProgressBar bossInitHpBar;

        public void SetResult(GuildBossDamageResultParameter param)
        {
            lbTotalDamage.text = string.Format(LocalizationText.GUILD_RESULT_TOTAL_DAMAGE, 
                param.totalDamage, param.currentDamage);

            lbBossHp.text = string.Format(LocalizationText.GUILD_RESULT_BOSS_HP, 
                (int)param.bossCurrentHp, (int)param.bossMaxHp);

            // With current 3000, initial 5000 and max 10000 hp, the bars show 0.3 and 0.5.
            bossCurHpBar.value = param.bossCurrentHp / param.bossMaxHp;
            bossInitHpBar.value = param.bossInitHp / param.bossMaxHp;
        }
    }

    public class GuildBossDamageResultParameter
    {
        public long totalDamage;
        public long currentDamage;
        public float bossCurrentHp;
        public float bossMaxHp;
        public float bossInitHp;

        /// <summary>
        /// Initial hp comes before max hp in the arguments, unlike the field order.
        /// </summary>
        public GuildBossDamageResultParameter(long tDam, long cDam, float curHp, float initHp, float maxHp)
        {
            totalDamage = tDam;
            currentDamage = cDam;
            bossCurrentHp = curHp;
            bossInitHp = initHp;
            bossMaxHp = maxHp;
        }
    }
}
