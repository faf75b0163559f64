// One product the secret shop sells (a SecretShopConfig product id).
public class SecretShopProduct
{
	public int itemId;
}
