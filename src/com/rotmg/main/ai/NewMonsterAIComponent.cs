using Artemis;

namespace rot.main.ai
{
	// A dungeon monster's AI: it waits until an enemy of its group comes within its view, then chases and hits it.
	// mobType tells a common monster, a mini boss and a boss apart (the templates set it).
	public class NewMonsterAIComponent : AbstractAIComponent
	{
		public const int NORMAL = 0;
		public const int MINI_BOSS = 1;
		public const int BOSS = 2;

		public int mobType = NORMAL;
		public float viewRange;

		public NewMonsterAIComponent(Entity entity, float atkRange, float viewRange) : base(entity)
		{
			this.atkRange = atkRange;
			this.viewRange = viewRange;
		}
	}
}
