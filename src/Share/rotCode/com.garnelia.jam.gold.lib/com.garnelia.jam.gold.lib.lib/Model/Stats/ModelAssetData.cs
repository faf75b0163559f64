/// <summary>
/// Asset and bundle names for a model type; preloadCheckCache starts true.
/// </summary>
public class ModelAssetData
{
	public int modelType { get; set; }
	public string assetName { get; set; }
	public string bundleName { get; set; }
	public bool preloadCheckCache { get; set; }

	public ModelAssetData(){
		this.preloadCheckCache = true;
	}
}
