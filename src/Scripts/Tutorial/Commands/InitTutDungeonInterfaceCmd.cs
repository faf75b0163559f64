namespace rot.command.tutorial
{
	// The tutorial dungeon's interface: the dungeon's (the scene's TutorialDungeonStart starts the tutorial).
	public class InitTutDungeonInterfaceCmd : InitInterfaceCmd
	{
	}
}
