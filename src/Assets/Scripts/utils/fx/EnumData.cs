// Names the screens use for the game's enums (EnumData.MusicScene.MAIN is the main screen's music).
public static class EnumData
{
	public static class MusicScene
	{
		public const global::MusicScene MAIN = global::MusicScene.MAIN;
	}
}
