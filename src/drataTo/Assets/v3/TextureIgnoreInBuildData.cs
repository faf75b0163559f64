namespace drataTo.Assets.v3
{
	// A texture left out of the build and loaded on demand: its name and its path.
	public class TextureIgnoreInBuildData
	{
		public string textureName;
		public string texturePath;

		public TextureIgnoreInBuildData(string textureName, string texturePath)
		{
			this.textureName = textureName;
			this.texturePath = texturePath;
		}
	}
}
