using drataTo.Utils.Core;

// Remembers that the secret shop appeared (the server's SECRET_SHOP_APPEAR) until the player has seen it.
public class SecretShopAppearData
{
	private bool appeared;

	public SecretShopAppearData()
	{
		Service.Set<SecretShopAppearData>(this);
	}

	public void SetSecretShopAppear()
	{
		appeared = true;
	}

	public void Reset()
	{
		appeared = false;
	}
}
