// A main-screen theme the player can switch to: its id and its background textures.
public class ThemeInfo
{
	public int id;
	public string textureFull;
	public string textureSmall;

	public ThemeInfo(int id, string textureFull, string textureSmall)
	{
		this.id = id;
		this.textureFull = textureFull;
		this.textureSmall = textureSmall;
	}
}
