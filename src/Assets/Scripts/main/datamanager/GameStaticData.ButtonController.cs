// GameStaticData: the battle's attack and skill buttons (the tutorial turns them on and off).
public partial class GameStaticData
{
	public ButtonControllerView buttonControllerView;
}
