namespace Assets.Scripts.net.model.userdata
{
	// The chests of a defense battle as the server's start answer gives them; the client spawns its chests from the
	// dungeon config and reads nothing from it.
	public class ChestData
	{
		public ChestData()
		{
		}
	}
}
