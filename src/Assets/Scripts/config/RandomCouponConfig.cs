using System.Collections.Generic;

// The random coupons by id.
public class RandomCouponConfig
{
	public Dictionary<string, CouponInfo> coupons = new Dictionary<string, CouponInfo>();

	public CouponInfo GetCouponInfoById(int id)
	{
		CouponInfo info;
		if (coupons != null && coupons.TryGetValue(id.ToString(), out info))
		{
			return info;
		}
		return new CouponInfo { id = id };
	}
}
