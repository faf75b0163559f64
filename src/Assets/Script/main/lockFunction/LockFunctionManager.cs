using drataTo.Utils.Core;

namespace rot.main.lockFunction
{
	// Answers whether an inventory item is locked against selling, combining and dismissing (heroes can be locked).
	public class LockFunctionManager
	{
		public bool Enable { get; set; }

		public LockFunctionManager()
		{
			Enable = true;
			Service.Set<LockFunctionManager>(this);
		}

		public bool IsLocked(int collectId, CollectType type)
		{
			if (!Enable || type != CollectType.HERO)
			{
				return false;
			}
			HeroCollectData hero = Service.Get<UserCollectData>().GetHeroCollectData(collectId);
			return hero != null && hero.IsLocked;
		}
	}
}
