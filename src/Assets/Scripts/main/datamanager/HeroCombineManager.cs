using drataTo.Utils.Core;

// The hero-combine screen's choice: the hero shown first, the material hero and the combine scroll.
public class HeroCombineManager
{
	private int firstHero = -1;
	private int secondHero = -1;
	private int combineScroll = -1;

	public HeroCombineManager()
	{
		Service.Set<HeroCombineManager>(this);
	}

	public void SetFirstHero(int collectID)
	{
		firstHero = collectID;
	}

	public int GetFirstHero()
	{
		return firstHero;
	}

	public void SetSecondHero(int collectID)
	{
		secondHero = collectID;
	}

	public int GetSeconHero()
	{
		return secondHero;
	}

	public void SetCombineScroll(int collectID)
	{
		combineScroll = collectID;
	}

	public int GetCombineScroll()
	{
		return combineScroll;
	}

	// A new combine starts from the first hero: the material and the scroll are chosen again.
	public void Reset()
	{
		secondHero = -1;
		combineScroll = -1;
	}

	public bool CheckCombine(ref string reason)
	{
		UserCollectData collectData = Service.Get<UserCollectData>();
		if (collectData.GetHeroCollectData(firstHero) == null || collectData.GetHeroCollectData(secondHero) == null)
		{
			reason = LocalizationText.NEED_TWO_HERO;
			return false;
		}
		CombineScrollCollectData scroll = collectData.GetCombineScrollCollectData(combineScroll);
		if (scroll == null || scroll.quantity <= 0)
		{
			reason = LocalizationText.NEED_COMBINE_SCROLL;
			return false;
		}
		reason = string.Empty;
		return true;
	}
}
