// GameStaticData: the team battle being started (kept until its scene has loaded).
public partial class GameStaticData
{
	public rot.main.parameter.StartPvPParameter startPvPParameter;
}
