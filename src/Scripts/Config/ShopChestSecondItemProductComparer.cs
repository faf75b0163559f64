/*
 * Orders second chest shop products by ascending id; GetProductsByType uses it to sort its result.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class ShopChestSecondItemProductComparer : IComparer<ShopChestSecondItemProductInfo>
	{
		public ShopChestSecondItemProductComparer()
		{
		}

		/// <summary>
		/// Compares only ids, so products with equal ids compare as equal; a null argument throws.
		/// </summary>
		public int Compare(ShopChestSecondItemProductInfo a, ShopChestSecondItemProductInfo b)
		{
			return a.id.CompareTo(b.id);
		}
	}
}
