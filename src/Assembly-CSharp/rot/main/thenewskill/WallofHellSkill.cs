/*
 * A FreezingWallSkill whose constructor sets three-entry distance, length and radius arrays after
 * the base constructor runs, so these values win over any set there.
 */
namespace rot.main.thenewskill {
	using rot.effectEditor;
	using rot.main.components;

	public class WallofHellSkill : FreezingWallSkill {
		public WallofHellSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			this.distance = new float[]{
				1f,
				2.9f,
				4.3f
			};

			this.length = new float[]{
				3.2f,
				4.3f,
				5.5f
			};

			this.radius = new float[]{
				0.7f,
				0.7f,
				1f
			};
		}
	}
}
