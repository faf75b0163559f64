namespace nFury.Assets
{
	public delegate void AssetFailureDelegate(object cookie);
}
