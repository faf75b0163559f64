// GameStaticData: what the arena formation popup shows next.
public partial class GameStaticData
{
	public ShowArenaFormationParameter showArenaFormationParameter;
}
