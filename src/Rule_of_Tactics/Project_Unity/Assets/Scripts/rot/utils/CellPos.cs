using UnityEngine;

namespace rot.utils
{
	// A cell of the battle map grid (half a unit a cell on the ground plane, as MapData lays them: X along x, Z along z).
	public class CellPos
	{
		public const float SIZE = 0.5f;
		public int X;
		public int Z;

		public CellPos() { }

		public CellPos(int x, int z)
		{
			X = x;
			Z = z;
		}

		public CellPos(float x, float z)
		{
			X = Mathf.RoundToInt(x / SIZE);
			Z = Mathf.RoundToInt(z / SIZE);
		}

		public CellPos(Vector3 pos) : this(pos.x, pos.z) { }

		public Vector3 CellPosToVector3() { return new Vector3(X * SIZE, 0f, Z * SIZE); }
		public Vector3 ToVector3() { return CellPosToVector3(); }
		public Vector2 ToVector2() { return new Vector2(X * SIZE, Z * SIZE); }

		public override bool Equals(object obj)
		{
			CellPos o = obj as CellPos;
			return o != null && o.X == X && o.Z == Z;
		}

		public override int GetHashCode() { return X * 73856093 ^ Z * 19349663; }
		public override string ToString() { return "(" + X + "," + Z + ")"; }
	}
}
