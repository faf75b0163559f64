namespace rot.command
{
	// A tower floor's scene: the team stands with the leader at the floor's spawn cell and the mask fades out, as a
	// dungeon scene; a tower floor has no switch mate.
	public class InitTowerBattleSceneCmd : ChangeBattleSceneCmd
	{
	}
}
