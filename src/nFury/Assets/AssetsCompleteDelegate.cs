namespace nFury.Assets
{
	public delegate void AssetsCompleteDelegate(object cookie);
}
