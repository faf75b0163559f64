/*
 * Purchase count for one item, with its last reset time kept as a seconds string.
 */
namespace rot.net{
	
	public class BoughtProductData {
	
	public int itemId;
	public int itemType;
	public int purchasedCount;
	public string lastTimeResetPurchaseCountInSeconds;
	
	public BoughtProductData(){}
	}
}
