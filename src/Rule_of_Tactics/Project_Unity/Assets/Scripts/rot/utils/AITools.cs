namespace rot.utils
{
	// The AI editor's test spawn (AIEditorTools.overrideMonsterSpawn): the monster spawned in place of the dungeon's own,
	// and how many were spawned so far (spawning stops at AIEditorTools.maxSpawn).
	public static class AITools
	{
		public static int spawnCount;
		public static int testMonsterId = 1;
		public static int testMonsterLevel = 1;

		public static MonsterData GetMonsterData()
		{
			spawnCount++;
			return Tools.GetMonsterData(testMonsterId, testMonsterLevel);
		}
	}
}
