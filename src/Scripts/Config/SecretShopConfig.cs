/*
 * Stores secret shop products keyed by the decimal string of their id and looks one up by integer
 * id.
 */
using System.Collections.Generic;

namespace rot.config
{
    public class SecretShopConfig
    {
        public Dictionary<string, ShopItemProductInfo> secretProducts = new Dictionary<string, ShopItemProductInfo> ();

        public SecretShopConfig()
        {
        }

        /// <summary>
        /// TryGetValue leaves productInfo null when the key is absent, so a missing id returns null
        /// instead of throwing.
        /// </summary>
        public ShopItemProductInfo GetSecretShopProductInfo(int id)
        {
            ShopItemProductInfo productInfo;
            secretProducts.TryGetValue(id.ToString(), out productInfo);
            return productInfo;
        }
    }
}
