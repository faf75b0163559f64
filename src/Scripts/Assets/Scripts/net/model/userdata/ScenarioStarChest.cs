using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
	// A scenario star chest the player has earned (by stars on a map), and whether its reward was claimed.
	public class ScenarioStarChest
	{
		public int id;
		public bool claimed;

		public ScenarioStarChest()
		{
		}

		public ScenarioStarChest(ISFSObject obj)
		{
			id = obj.GetInt("id");
			claimed = obj.GetBool("claimed");
		}
	}
}
