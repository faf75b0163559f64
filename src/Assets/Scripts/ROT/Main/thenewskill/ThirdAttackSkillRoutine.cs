using rot.effectEditor;
using rot.main.components;

namespace rot.main.thenewskill
{
	// A ranged hero's third normal attack, played from its ThirdAttackData3 like an active skill (projectiles,
	// effects, timed callbacks) but with the attack's power; it has no passive skill of its own.
	public class ThirdAttackSkillRoutine : TheNewActiveSkillRoutine
	{
		public ThirdAttackSkillRoutine(Artemis.Entity self, EntityAbilities abilities, ThirdAttackData3 skillEffectData)
			: base(self, abilities, skillEffectData, null)
		{
		}
	}
}
