// GameStaticData: the battle's movement joystick (the tutorial moves and enables it).
public partial class GameStaticData
{
	public RotJoystick joystick;
}
