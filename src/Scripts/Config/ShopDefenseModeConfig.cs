/*
 * Builds the list of defense mode products to show. Each product's type is resolved to a
 * ShopProductType through the shop config, which is fetched from the service-located
 * ConfigManager. The type's group then decides visibility: session products are always hidden,
 * scroll and hero groups depend on hero config visibility, and any other product is hidden only
 * when marked "Disabled". The products that remain are sorted by type, then by id.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;

public class ShopDefenseModeConfig
{
    public Dictionary<string, ShopItemProductInfo> defenseModeProducts = new Dictionary<string, ShopItemProductInfo> ();

    public ShopDefenseModeConfig()
    {
    }

    #region Getters

    public ShopItemProductInfo[] GetDefenseProductInfos()
    {
        List<ShopItemProductInfo> productInfosList = new List<ShopItemProductInfo>();
        HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();

        foreach (KeyValuePair<string, ShopItemProductInfo> productInfo in defenseModeProducts) {
            bool enable = true;

            // The shop config is fetched again for every product. An unknown type makes
            // GetProductTypeByName return null, and reading group from that null then throws.
            ShopConfig shopCoonfig = Service.Get<ConfigManager>().GetShopConfig();
            ShopProductType productType = shopCoonfig.GetProductTypeByName(productInfo.Value.type);
            string group = productType.group;
            // Branch order matters: the exact session group is tested first, and a group
            // containing both "Scroll" and "Hero" takes the scroll branch. Scroll and hero
            // products ignore their availability.
            if (group == "DefenseModeSession"){
                enable = false;

            } else if (group.Contains("Scroll")) {
                if (!heroConfig.IsVisibleGroup(productInfo.Value.configId)) {
                    enable = false;
                }
            } else if (group.Contains("Hero")) {
                HeroAdvanceStats advanceStates = heroConfig.FindHeroAdvanceStats(productInfo.Value.configId);
                if (!advanceStates.IsVisible()) {
                    enable = false;
                }
            } else if (productInfo.Value.availability == "Disabled") {
                enable = false;
            }

            if (enable)
            {
                productInfosList.Add(productInfo.Value);
            }
        }

        productInfosList.Sort(new ShopItemProductInfoComparer());
        return productInfosList.ToArray();
    }

    #endregion
}
