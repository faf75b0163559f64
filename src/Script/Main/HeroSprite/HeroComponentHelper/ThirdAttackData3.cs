namespace rot.effectEditor
{
	// The effect editor's data of a ranged hero's third normal attack: the same blocks as a skill's
	// (projectiles, effects, sounds, timing), played by a ThirdAttackSkillRoutine.
	public class ThirdAttackData3 : SkillEffectData3
	{
	}
}
