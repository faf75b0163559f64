namespace rot
{
	// The Artemis groups of the two sides of a battle.
	public static class EntityGroup
	{
		public const string ALLY = "a";
		public const string ENEMY = "e";
	}
}
