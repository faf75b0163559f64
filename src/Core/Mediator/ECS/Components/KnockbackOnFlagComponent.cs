/*
 * Holds per-entity knockback settings: a level, plus thresholds for HP loss and time. It also
 * keeps a running HP-loss total and a countdown.
 */
namespace rot.main.components
{
    using Artemis.Interface;

    public class KnockbackOnFlagComponent : IComponent
    {
        public float percentHpLossThreshold;
        public float knockbackTimeThrehold;
        public int knockbackLevel;

        public float currentPercentHpLoss;
        public float countTimeKnockback;

        public KnockbackOnFlagComponent(int level, float hpLossThreshold, float time)
        {
            this.knockbackLevel = level;
            this.knockbackTimeThrehold = time;
            this.percentHpLossThreshold = hpLossThreshold;

            this.currentPercentHpLoss = 0;
            // -1 marks the countdown as not started; ResetKnockback restarts it from
            // knockbackTimeThrehold.
            this.countTimeKnockback = -1;
        }

        public void ResetKnockback()
        {
            currentPercentHpLoss = 0;
            countTimeKnockback = knockbackTimeThrehold;
        }

    }
}
