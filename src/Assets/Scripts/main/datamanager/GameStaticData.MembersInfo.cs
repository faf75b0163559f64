// GameStaticData: the battle view listing the team members' hp and state.
public partial class GameStaticData
{
	public rot.main.view.MembersCurrentInfoView membersCurrentInfoView;
}
