using UnityEngine;

namespace rot.utils
{
	// A cell of the battle map grid (one unit per cell on the ground plane: X along x, Z along z).
	public class CellPos
	{
		public int X;
		public int Z;

		public CellPos() { }

		public CellPos(int x, int z)
		{
			X = x;
			Z = z;
		}

		public CellPos(Vector3 pos)
		{
			X = Tools.CellRound(pos.x);
			Z = Tools.CellRound(pos.z);
		}

		public Vector3 CellPosToVector3() { return new Vector3(X, 0f, Z); }
		public Vector3 ToVector3() { return CellPosToVector3(); }
		public Vector2 ToVector2() { return new Vector2(X, Z); }

		public override bool Equals(object obj)
		{
			CellPos o = obj as CellPos;
			return o != null && o.X == X && o.Z == Z;
		}

		public override int GetHashCode() { return X * 73856093 ^ Z * 19349663; }
		public override string ToString() { return "(" + X + "," + Z + ")"; }
	}
}
