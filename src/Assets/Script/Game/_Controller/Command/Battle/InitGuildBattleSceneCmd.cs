namespace rot.command
{
	// The guild boss's scene: the team stands with the leader at the spawn cell and the mask fades out, as a dungeon scene.
	public class InitGuildBattleSceneCmd : ChangeBattleSceneCmd
	{
	}
}
