// The animation clips a hero model holds (as AnimEffectData3 and CharacterView play them); ModelPreview plays
// the showy ones by turns.
public static class AnimationName
{
	public const string IDLE = "Idle";
	public const string MOVING = "Moving";
	public const string NORMAL_ATTACK_1 = "NormalAttack1";
	public const string NORMAL_ATTACK_2 = "NormalAttack2";
	public const string SUPER_ATTACK = "SuperAttack";
	public const string CAST_SKILL = "CastSkill";
	public const string CAST_SKILL_2 = "CastSkill2";
	public const string CAST_SKILL_3 = "CastSkill3";
	public const string BEING_HIT = "BeingHit";
	public const string STUN = "Stun";
	public const string DEAD = "Dead";
	public const string VICTORY = "Victory";
}
