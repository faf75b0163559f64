// The player being visited: which of their teams is shown, what leaving the visit does, and (once the server
// answers READ_USER_DETAIL_INFO) their data with their team and hero collection turned into the client's forms.
public class VisitUserParameter
{
	public string userId;
	public Purpose teamID;
	public EventDelegate exitDelegate;

	public rot.net.UserData userVisit;
	public UserTeam userTeam;
	public UserCollectData userCollectData;

	public VisitUserParameter(string userId, Purpose teamID, EventDelegate exitDelegate)
	{
		this.userId = userId;
		this.teamID = teamID;
		this.exitDelegate = exitDelegate;
	}

	public void MapValue(rot.net.UserData userData)
	{
		userVisit = userData;
		userTeam = userData.ToUserTeam();
		userCollectData = userData.ToUserCollectData();
	}
}
