namespace drataTo.Assets
{
	public delegate void AssetFailureDelegate(object cookie);
}
