// One skill a defense mode portal casts (keyed "<portal config id>_<index>"): the defense points it costs.
public class DefenseModePortalSkillConfig
{
	public string id = string.Empty;
	public int dp;
}
