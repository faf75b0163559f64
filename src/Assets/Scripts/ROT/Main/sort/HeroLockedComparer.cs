// Heroes offered as material (upgrade, transcend, sell): unlocked ones first, the lowest grade and level first.
public class HeroLockedComparer : CollectDataComparer
{
	protected override int onCompare(ICollectData x, ICollectData y)
	{
		HeroCollectData a = x as HeroCollectData;
		HeroCollectData b = y as HeroCollectData;
		int c = a.IsLocked.CompareTo(b.IsLocked);
		if (c == 0)
		{
			c = a.GetHeroData().HeroAdvanceStats.grade.CompareTo(b.GetHeroData().HeroAdvanceStats.grade);
		}
		if (c == 0)
		{
			c = a.lv.CompareTo(b.lv);
		}
		return c != 0 ? c : a.collectID.CompareTo(b.collectID);
	}
}
