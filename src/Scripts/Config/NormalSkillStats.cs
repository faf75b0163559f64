/// <summary>
/// Holds timing and movement settings for a three-step normal attack. Each step pairs an
/// AttackStats with an AttackEffectData, and a projectile speed and a weapon joint index are stored
/// beside them. AttackStats keeps moments, a move duration and a move distance as floats. Its
/// ToString joins them with " - " in transition, move moment, move duration, move distance and
/// attack moment order.
/// </summary>
public class NormalSkillStats
{
    public NormalSkillStats()
    {
    }

    public AttackStats attack1 { get; set; }
    public AttackEffectData effect1 { get; set; }

    public AttackStats attack2 { get; set; }
    public AttackEffectData effect2 { get; set; }

    public AttackStats attack3 { get; set; }
    public AttackEffectData effect3 { get; set; }

    public float projectileSpeed { get; set; }

    public int weaponJointIndex;

    public class AttackStats
    {
        /// <summary>
        /// The argument order matches the ToString output, not the order in which the properties
        /// are declared.
        /// </summary>
        public AttackStats(float transitionMoment, float moveMoment, float moveDuration, float moveDistance, float atkMoment)
        {
            this.transitionMoment = transitionMoment;
            this.moveMoment = moveMoment;
            this.moveDuration = moveDuration;
            this.moveDistance = moveDistance;
            this.atkMoment = atkMoment;
        }

        public AttackStats()
        {
        }

        public float moveMoment { get; set; }
        public float moveDistance { get; set; }
        public float moveDuration { get; set; }
        public float atkMoment { get; set; }
        public float transitionMoment { get; set; }

        public override string ToString()
        {
            return transitionMoment + " - " + moveMoment + " - " + moveDuration + " - " + moveDistance + " - " + atkMoment;
        }
    }
}
