namespace rot.utils
{
	// One cell of a battle map: where it is, what it is (ground, obstacle, trigger or enemy spawn), the trigger it fires
	// with its wave and its order in the wave (CellIndex), and its height and facing.
	public class MapCellData
	{
		public int X { get; private set; }
		public int Z { get; private set; }
		public MapCellType Type { get; private set; }
		public CellTriggerType TriggerType { get; private set; }
		public int TriggerWave { get; private set; }
		public int CellIndex { get; private set; }
		public float Height { get; private set; }
		public int AngleY { get; private set; }

		public MapCellData(int x, int z)
		{
			SetCellPos(x, z);
		}

		public MapCellData(CellPos pos) : this(pos.X, pos.Z)
		{
		}

		public MapCellData(MapCellData other) : this(other.X, other.Z)
		{
			Type = other.Type;
			TriggerType = other.TriggerType;
			TriggerWave = other.TriggerWave;
			CellIndex = other.CellIndex;
			Height = other.Height;
			AngleY = other.AngleY;
		}

		public void SetCellPos(int x, int z)
		{
			X = x;
			Z = z;
		}

		public void SetCellType(MapCellType type)
		{
			Type = type;
		}

		public void SetTrigger(CellTriggerType type, int wave, int index)
		{
			TriggerType = type;
			TriggerWave = wave;
			CellIndex = index;
		}

		public void SetCellAngle(int angleY)
		{
			AngleY = angleY;
		}

		public void SetCellHeight(float height)
		{
			Height = height;
		}

		public void AddCellHeight(float delta)
		{
			Height += delta;
		}

		public void Reset()
		{
			Type = MapCellType.NONE;
			SetTrigger(CellTriggerType.NONE, 0, 0);
			Height = 0f;
			AngleY = 0;
		}
	}
}
