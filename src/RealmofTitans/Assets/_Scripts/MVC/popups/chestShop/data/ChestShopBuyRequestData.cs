/// <summary>
/// Carries a chest purchase's quantity and chest type as plain ints, set through the constructor.
/// </summary>
public class ChestShopBuyRequestData
{
	public int boughtQuantity = 0;
	public int chestType = 0;

	public ChestShopBuyRequestData(int quantity,  int chestType)
	{
		this.boughtQuantity = quantity;
		this.chestType = chestType;
	}
}
