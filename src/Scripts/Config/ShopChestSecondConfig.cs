/*
 * Holds the second chest shop's products, bonuses, gold bundle values and previews in string-keyed
 * dictionaries. Product and gold bundle lookups index directly by id string and throw
 * KeyNotFoundException when the key is absent. The bonus lookup scans for a matching productId and
 * returns null if none matches. The preview lookup falls back to an empty id list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using rot.net.model;

namespace rot.config
{
	public class ShopChestSecondConfig
	{
		public Dictionary<string, ShopChestSecondItemProductInfo> chestProducts = new Dictionary<string, ShopChestSecondItemProductInfo>();
		public Dictionary<string, ShopChestSecondBonusInfo> bonuses = new Dictionary<string, ShopChestSecondBonusInfo>();
		public Dictionary<string, ShopChestSecondGoldBundleValue> goldBundleValues = new Dictionary<string, ShopChestSecondGoldBundleValue>();
		public Dictionary<string, ShopChestSecondPreviewInfo> previews = new Dictionary<string, ShopChestSecondPreviewInfo>();

		/// <summary>
		/// Keeps only products on the given tab whose availability is exactly "Enabled", then sorts
		/// them by ascending id. A product with a null availability throws here.
		/// </summary>
		public ShopChestSecondItemProductInfo[] GetProductsByType(ShopChestSecondTabType tab)
		{
			List<ShopChestSecondItemProductInfo> productsList = new List<ShopChestSecondItemProductInfo>();
			foreach (ShopChestSecondItemProductInfo data in chestProducts.Values) {
				if (data.tab == tab && data.availability.Equals("Enabled")) {
					productsList.Add (data);
				}
			}
			productsList.Sort (new ShopChestSecondItemProductComparer ());
			return productsList.ToArray ();
		}

		public ShopChestSecondItemProductInfo GetProductById(int id)
		{
			return chestProducts[id.ToString()];
		}

		public ShopChestSecondGoldBundleValue GetGoldBundle(int id)
		{
			return goldBundleValues [id.ToString()];
		}

		/// <summary>
		/// Copies the values into a list and returns the first entry whose productId matches.
		/// Dictionary enumeration order decides among duplicates; the result is null when nothing
		/// matches.
		/// </summary>
		public ShopChestSecondBonusInfo GetBonus(int productId)
		{
			List<ShopChestSecondBonusInfo> list = new List<ShopChestSecondBonusInfo>(bonuses.Values);
			for (int i = 0; i < list.Count; i++) {
				if (list [i].productId == productId)
					return list [i];
			}
			return null;
		}

		/// <summary>
		/// Never returns null: the result is the entry keyed by the enum's name, or a fresh one
		/// whose configIds is an empty array.
		/// </summary>
		public ShopChestSecondPreviewInfo GetPreviewInfoByType(ItemInfo.Type _type)
		{
			ShopChestSecondPreviewInfo previewInfo = new ShopChestSecondPreviewInfo();
			previewInfo.configIds = new int[0];
			ShopChestSecondPreviewInfo foundInfo;
			if (previews.TryGetValue (_type.ToString(), out foundInfo) && foundInfo != null) {
				previewInfo = foundInfo;
			}
			return previewInfo;
		}
	}
}
