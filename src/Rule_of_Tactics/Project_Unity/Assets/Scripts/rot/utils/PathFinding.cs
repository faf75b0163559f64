using rot.main.datamanager;

namespace rot.utils
{
	// The battle map's walkable grid for path finding, taken from the map's cells (obstacles block), kept on the
	// BlackBoard as "PathFinding" and refreshed for each new map.
	public class PathFinding
	{
		MapData mapData;
		bool[,] walkable;

		public PathFinding(MapData mapData)
		{
			Initialization(mapData);
		}

		public void Initialization(MapData mapData)
		{
			this.mapData = mapData;
			if (mapData == null)
			{
				walkable = new bool[0, 0];
				return;
			}
			walkable = new bool[mapData.lengthX, mapData.lengthZ];
			for (int x = 0; x < mapData.lengthX; x++)
				for (int z = 0; z < mapData.lengthZ; z++)
				{
					MapCellData cell = mapData.GetCellByXZ(x, z);
					walkable[x, z] = cell == null || cell.Type != MapCellType.OBSTACLE;
				}
		}
	}
}
