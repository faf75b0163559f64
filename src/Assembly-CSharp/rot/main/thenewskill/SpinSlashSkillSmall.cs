/*
 * Spin slash with damageRange set to 2.6; callbacks read it only after construction, so assigning
 * it after the base constructor is in time.
 */
namespace rot.main.thenewskill {
	public class SpinSlashSkillSmall : SpinSlashSkill {
		public SpinSlashSkillSmall(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			this.damageRange = 2.6f;
		}
	}
}
