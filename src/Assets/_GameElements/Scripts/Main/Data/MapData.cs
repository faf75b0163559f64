/*
 * Grid of map cells indexed by X and Z, plus the hero spawn, destination and portal cells and
 * per-wave lists of enemy spawn and trigger cells. Initialization builds a fresh MapCellData for
 * every cell and clears the marker cells, while Reset only resets the existing cells and the enemy
 * spawns in place. The height and obstacle queries clamp out-of-range coordinates to the nearest
 * edge cell. The GetCell, GetType, GetTrigger, GetWave and GetIndex lookups index the array
 * directly, so out-of-range input throws there, except in GetTypeByCell, which reports an obstacle
 * instead.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.utils;

namespace rot.main.datamanager
{
	public class MapData
	{
		public string mapName;
		public string mapModelAddress;
		public int lengthX , lengthZ;
		public float offsetX, offsetZ;
		public CellPos heroSpawnPos , heroDestination , portalPos;
		public MapCellData [,] mapBoard;
		public Dictionary<int , List<CellPos>> enemySpawnPositions; // wave num
		public Dictionary<int , List<CellPos>> triggerPositions;


		/// <summary>
		/// Leaves the board and dictionaries null until Initialization is called.
		/// </summary>
		public MapData (){}

		public MapData (int lengthX , int lengthZ , float offsetX = 0 , float offsetZ = 0)
		{
			Initialization(lengthX , lengthZ , offsetX , offsetZ);
		}

		public ActionType CurrentAction { get; set; }

		public void Initialization( int lengthX , int lengthZ , float offsetX , float offsetZ)
		{
			this.lengthX = lengthX;
			this.lengthZ = lengthZ;
			this.offsetX = offsetX;
			this.offsetZ = offsetZ;
			CurrentAction = ActionType.NONE;
			mapBoard = new MapCellData[lengthX , lengthZ];
			for(int x = 0 ; x < lengthX ; x++)
			{
				for (int z = 0; z < lengthZ; z++)
				{
					mapBoard[x,z] = new MapCellData(x,z);
				}
			}
			heroSpawnPos = null;
			heroDestination = null;
			portalPos = null;
			enemySpawnPositions = new Dictionary<int, List<CellPos>>();
			triggerPositions = new Dictionary<int, List<CellPos>>();
		}

		/// <summary>
		/// Clamps each axis separately: with lengthX 20, x = 25 reads column 19 and x = -3 reads
		/// column 0, so the edge heights extend outside the map.
		/// </summary>
		public float Height(int x , int z){
			if (x >= lengthX ){
				x = lengthX - 1;
			} 
			if (x < 0){
				x = 0;
			}
			if (z >= lengthZ ){
				z = lengthZ - 1;
			} 
			if (z < 0){
				z = 0;
			}

			return mapBoard[x,z].Height;
		}

		/// <summary>
		/// Rounds world coordinates with CellRound, then does the clamped cell lookup.
		/// </summary>
		public float Height (float x , float z) {
			return Height(x.CellRound() , z.CellRound());
		}

		public float Height (CellPos c) {
			return Height(c.X , c.Z);
		}

		public float HeightByCell (CellPos c) {
			return Height(c.X , c.Z);
		}


		/// <summary>
		/// Uses the same clamping as Height, so a cell off the map reports the obstacle state of
		/// the nearest edge cell.
		/// </summary>
		public bool IsObstacle(int x , int z)
		{
			if (x >= lengthX ){
				x = lengthX - 1;
			} 
			if (x < 0){
				x = 0;
			}
			if (z >= lengthZ ){
				z = lengthZ - 1;
			} 
			if (z < 0){
				z = 0;
			}

			return mapBoard[x , z].Type == MapCellType.OBSTACLE;  
		}

		public bool IsObstacleByCell (CellPos c) {
			return IsObstacle(c.X , c.Z);
		}

		public void Reset()
		{
			for(int x = 0 ; x < lengthX ; x++)
			{
				for ( int z = 0 ; z < lengthZ ; z++)
				{
					mapBoard[x,z].Reset();
				}
			}
			// triggerPositions and the hero and portal cells are left unchanged.
			enemySpawnPositions.Clear();
		}

		public MapCellData GetCell(CellPos pos)
		{
			return mapBoard [pos.X , pos.Z];
		}

		public MapCellData GetCellByXZ(int x , int z)
		{
			return mapBoard [x , z];
		}

		public MapCellType GetTypeByXZ (int x , int z)
		{
			return mapBoard[x,z].Type;
		}

		/// <summary>
		/// Any exception from the lookup, such as an out-of-range index, is treated as an obstacle,
		/// so a walk off the grid sees a blocked cell.
		/// </summary>
		public MapCellType GetTypeByCell (CellPos c)
		{
			try
			{
				return GetTypeByXZ(c.X , c.Z);
			}
			catch (System.Exception)
			{
				return MapCellType.OBSTACLE;
			}
		}

		public CellTriggerType GetTriggerByCell ( CellPos pos ){
			return GetTriggerByXZ(pos.X , pos.Z);
		}

		public CellTriggerType GetTriggerByXZ (int x , int z)
		{
			return mapBoard[x , z].TriggerType;
		}

		public int GetWaveByXZ (int x , int z)
		{
			return mapBoard[x , z].TriggerWave;
		}

		public int GetIndex (CellPos pos)
		{
			return mapBoard[pos.X , pos.Z].CellIndex;
		}

		public int GetIndexByXZ (int x , int z)
		{
			return mapBoard[x , z].CellIndex;
		}

		public Vector3 GetWorldViewPos(CellPos pos)
		{
			// Each cell spans 0.5 world units, shifted by the offsets. For example, cell (4, 6)
			// with offsets (1, 2) maps to (1, 0, 1).
			return new Vector3(pos.X * 0.5f - offsetX , 0 , pos.Z * 0.5f - offsetZ);
		}

		public Vector3 GetWorldViewPosByXZ (int x , int z)
		{
			return new Vector3(x * 0.5f - offsetX , 0 , z * 0.5f - offsetZ);
		}

		/// <summary>
		/// The bounds are checked separately because IsObstacleByCell clamps. Without them, an
		/// off-map cell would take the obstacle flag of the nearest edge cell.
		/// </summary>
		public bool CellCanSpawn (CellPos pos)
		{
			bool x = pos.X >= 0 && pos.X < lengthX;
			bool z = pos.Z >= 0 && pos.Z < lengthZ;
			bool obs = !IsObstacleByCell(pos);
			return x && z && obs;
		}
	}
}
