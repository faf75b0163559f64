namespace rot.main.guild
{
	// A guild flag: its id (a guild's icon) and the name its 2D/3D textures are filed under.
	public class GuildFlagInfo
	{
		public int id;
		public string name;
	}
}
