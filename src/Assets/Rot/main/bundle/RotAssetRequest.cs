using drataTo.Assets;

public class RotAssetRequest
{
	public readonly string assetName;
	public readonly string bundleName;
	public readonly AssetSuccessDelegate onSuccess;
	public readonly AssetFailureDelegate onFailure;
	public readonly RotAssetType assetType;

	public RotAssetRequest(string assetName, string bundleName, AssetSuccessDelegate onSuccess, AssetFailureDelegate onFailure, RotAssetType assetType)
	{
		this.assetName = assetName;
		this.bundleName = bundleName;
		this.onSuccess = onSuccess;
		this.onFailure = onFailure;
		this.assetType = assetType;
	}

	// The battle scripts name the callbacks after nFury.Assets.
	public RotAssetRequest(string assetName, string bundleName, nFury.Assets.AssetSuccessDelegate onSuccess, nFury.Assets.AssetFailureDelegate onFailure, RotAssetType assetType)
		: this(assetName, bundleName, onSuccess == null ? null : new AssetSuccessDelegate(onSuccess), onFailure == null ? null : new AssetFailureDelegate(onFailure), assetType)
	{
	}
}
