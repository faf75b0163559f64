/*
 * Primary skill stats with a power value for each level. A default instance has id -1, one power
 * entry and the name "Fake", so IsValid and CanLevelUp are false and MaxLevel is 1.
 */
using System.Collections.Generic;

public class PrimarySkillStats : ISkillStats {

	public PrimarySkillStats(){
		this.skillId = -1;
		this.skillPower = new double[1];
		this.skillName = "Fake";
	}

	public int skillId { get; set;}

	public int atkOrder { get; set;}

	public string iconId { get; set;}

	public string skillName { get; set;}

	public double[] skillPower { get; set;}

	public double GetSkillPower (int skillLevel){

		return skillPower [GetIndex(skillLevel, skillPower)];
	}

	private int GetIndex(int level, double[] value){
		// Levels start at 1 and clamp to the array, so with three values level 0 reads index 0 and
		// level 10 reads index 2.
		int idx = level - 1;
		if (idx < 0) {
			idx = 0;
		}

		if (idx > value.Length - 1) {
			idx = value.Length - 1;
		}

		return idx;
	}

	public bool IsValid () {
		return this.skillId != -1 ;
	}

	public bool HasCooldown () {
		return false;
	}

	public bool CanLevelUp () {
		return this.IsValid ();
	}

	public int MaxLevel () {
		return this.skillPower.Length;
	}

	public Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange() {
		SkillStatChangeComparerParameter[] parameter = new SkillStatChangeComparerParameter[] { new SkillStatChangeComparerParameter(SkillLevelUpType.Power, skillPower) };

		return Utils.GetSkillLevelUpStatChange(parameter);
	}
}
