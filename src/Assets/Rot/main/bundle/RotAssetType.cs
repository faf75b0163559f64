/// <summary>
/// Asset kinds, numbered implicitly: GameObject 0, Texture 1, Sound 2.
/// </summary>
public enum RotAssetType
{
    GameObject,
    Texture,
    Sound
}
