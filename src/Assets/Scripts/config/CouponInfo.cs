using System.Collections.Generic;

// A random coupon: a reward that turns into a hero or equipment of one of `star` grades when received;
// `explain` is its localization key and equipmentRateCollectionId the EquipmentGeneratorConfig rates it draws from.
public class CouponInfo
{
	public int id;
	public string type = string.Empty;
	public List<int> star = new List<int>();
	public string explain = string.Empty;
	public int equipmentRateCollectionId;

	public int MaxStar()
	{
		int max = 0;
		for (int i = 0; i < star.Count; i++)
		{
			if (star[i] > max) max = star[i];
		}
		return max;
	}

	public int MinStar()
	{
		if (star.Count == 0)
		{
			return 0;
		}
		int min = star[0];
		for (int i = 1; i < star.Count; i++)
		{
			if (star[i] < min) min = star[i];
		}
		return min;
	}
}
