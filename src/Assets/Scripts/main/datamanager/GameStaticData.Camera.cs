// GameStaticData: the camera set-up of the battle scene (its follow and zoom per camera type).
public partial class GameStaticData
{
	public CameraConfig camConfig;
}
