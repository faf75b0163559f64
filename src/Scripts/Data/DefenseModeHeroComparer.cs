/*
 * Hero comparers for defense mode. Each one passes null and SCENARIO_1 to the dungeon grade
 * comparer base, then replaces userTeam and teamId with the user's team and the purpose for the
 * given difficulty. The first uses the base ordering unchanged, and the other two sort heroes from
 * highest to lowest power or grade.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.defense;

public class DefenseModeHeroComparer : DungeonHeroGradeComparer {

    public DefenseModeHeroComparer(DefenseModeDifficulty difficulty)
        : base(null, Purpose.SCENARIO_1) {
        // These assignments after the base constructor replace the null team and SCENARIO_1
        // purpose it was given.
        userTeam = Service.Get<UserTeam>();
        teamId = Utils.GetDefenseModePurpose(difficulty);
    }

    protected override int onCompare(ICollectData x, ICollectData y) {
        return base.onCompare(x, y);
    }
}

public class DefenseModeHeroComparerHighestPower : DungeonHeroGradeComparer {

    public DefenseModeHeroComparerHighestPower(DefenseModeDifficulty difficulty)
        : base(null, Purpose.SCENARIO_1) {
        userTeam = Service.Get<UserTeam>();
        teamId = Utils.GetDefenseModePurpose(difficulty);
    }
    protected override int onCompare(ICollectData x, ICollectData y) {
        HeroData firstHero = (x as HeroCollectData).GetHeroData();
        HeroData secondHero = (y as HeroCollectData).GetHeroData();

        // Power is computed from total abilities, abilities with enchant, and role type.
        int a = Utils.GetPower(firstHero.GeTotalAbilities(), firstHero.GetAbilitiesWithEnchant(), firstHero.GetHeroRoleType());
        int b = Utils.GetPower(secondHero.GeTotalAbilities(), secondHero.GetAbilitiesWithEnchant(), secondHero.GetHeroRoleType());

        // Descending.
        return b.CompareTo(a);
    }


}


public class DefenseModeHeroComparerHighestGrade : DungeonHeroGradeComparer {
    public DefenseModeHeroComparerHighestGrade(DefenseModeDifficulty difficulty)
        : base(null, Purpose.SCENARIO_1) {
        userTeam = Service.Get<UserTeam>();
        teamId = Utils.GetDefenseModePurpose(difficulty);
    }

    protected override int onCompare(ICollectData x, ICollectData y) {
        HeroData a = (x as HeroCollectData).GetHeroData();
        HeroData b = (y as HeroCollectData).GetHeroData();

        // Same reversed comparison as the power comparer, so the higher grade sorts first.
        return b.HeroAdvanceStats.grade.CompareTo(a.HeroAdvanceStats.grade);
    }

}
