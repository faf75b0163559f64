// The hero book: heroes by grade, then by config id (the book lists each hero once).
public class BookDataComparer : CollectDataComparer
{
	private CollectType type;

	public BookDataComparer(CollectType type)
	{
		this.type = type;
	}

	protected override int onCompare(ICollectData x, ICollectData y)
	{
		if (type == CollectType.HERO)
		{
			int c = Utils.GetHeroGrade(x as HeroCollectData).CompareTo(Utils.GetHeroGrade(y as HeroCollectData));
			if (c != 0)
			{
				return c;
			}
		}
		return x.ID.CompareTo(y.ID);
	}
}
