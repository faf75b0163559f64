namespace drataTo.Assets
{
	public delegate void AssetSuccessDelegate(object asset, object cookie);
}
