/// <summary>
/// Asset load sources: RESOURCES as 0, a local bundle as 1, and a server bundle as 2.
/// </summary>
public enum LoadAssetsMode
{
    RESOURCES,
    BUNDLE_LOCAL,
    BUNDLE_SERVER
}
