namespace rot.utils
{
	// Monsters that skills summon and the AI editor spawns.
	public static partial class Tools
	{
		public static MonsterData GetMonsterData(int monsterId, int level)
		{
			return new MonsterData(monsterId, level);
		}
	}
}
