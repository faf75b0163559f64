/*
 * Declares a sale type and a tab type for shop chests, each valued 0 to 2.
 */
namespace rot.config {
    public enum ShopChestSecondSaleType {
        GUARANTEE,
        FREEDRAW,
        NORMAL
    }

    public enum ShopChestSecondTabType {
        HERO,
        EQUIPMENT,
        GOLD
    }
}
