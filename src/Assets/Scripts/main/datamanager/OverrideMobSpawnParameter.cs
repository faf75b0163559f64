// A spawn that replaces the dungeon's own monsters (GameStaticData.overrideMobSpawnParameter): the monster to spawn
// and how many spawns are left.
public class OverrideMobSpawnParameter
{
	public MonsterData monsterData;
	public int count;

}
