namespace drataTo.Assets
{
	public delegate void AssetsCompleteDelegate(object cookie);
}
