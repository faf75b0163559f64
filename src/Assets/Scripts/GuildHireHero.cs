/// <summary>
/// Builds a mate from a hired guild hero's config id and levels; its display name comes from the
/// owner's entry among the joined guild's members.
/// </summary>
public class GuildHireHero : SwitchMate
{
    public GuildHireHero(string mateId, string ownerId, int configHeroId, int heroLevel, int heroUpgradeLevel)
    {
        this.mateId = mateId;
        this.configHeroId = configHeroId;
        this.heroLevel = heroLevel;
        this.heroUpgradeLevel = heroUpgradeLevel;
        this.mateName = drataTo.Utils.Core.Service.Get<UserData>().userGuildData.joinedGuild.GetMemberData(ownerId).displayName;
    }
}
