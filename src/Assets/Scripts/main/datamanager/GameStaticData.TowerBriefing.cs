// GameStaticData: what the tower briefing popup shows next.
public partial class GameStaticData
{
	public ShowTowerBriefingPoupParameter showTowerBriefingPoupParameter;
}
