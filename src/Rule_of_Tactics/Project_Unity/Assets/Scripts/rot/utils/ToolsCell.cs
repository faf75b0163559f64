using UnityEngine;

namespace rot.utils
{
	// The map grid's cell arithmetic, which the map creator and the battle share.
	public static partial class Tools
	{
		public static int CellRound(this float v) { return Mathf.RoundToInt(v / CellPos.SIZE); }
		public static Vector3 CellPosToVector3(CellPos c) { return c.CellPosToVector3(); }
		public static CellPos Vector3ToCellPos(Vector3 v) { return new CellPos(CellRound(v.x), CellRound(v.z)); }
	}
}
