using rot.net.model;

namespace Assets.Scripts.net.model.userdata
{
	// The chests of a defense battle as the server's start answer gives them: each chest's id, its item and the wave it
	// comes with, one entry a chest in the same order.
	public class ChestData
	{
		public int[] ids;
		public ItemInfo[] items;
		public int[] waves;

		public ChestData()
		{
		}
	}
}
