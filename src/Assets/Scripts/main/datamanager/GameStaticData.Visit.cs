// GameStaticData: the other player being visited (their data as read from the server).
public partial class GameStaticData
{
	public VisitUserParameter visitUserParameter;
}
