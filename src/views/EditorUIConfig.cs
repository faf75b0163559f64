using UnityEngine;

namespace rot.main.view
{
	// The map editor's tool panel (a prefab): the action list, the reset button, the map's name and model address,
	// the map's size and offset, the wave and the facing (degrees) of what is placed next.
	public class EditorUIConfig : MonoBehaviour
	{
		public GameObject PopUpList;
		public GameObject ResetBtn;
		public UIInput MapNameInput;
		public UIInput ModelAddress;
		public UIInput LengthXInput;
		public UIInput LengthZInput;
		public UIInput OffsetXInput;
		public UIInput OffsetZInput;
		public UIInput WaveInput;
		public UIInput RotationInput;

		static int Read(UIInput input, int fallback)
		{
			int v;
			return input != null && int.TryParse(input.value, out v) ? v : fallback;
		}

		public int Wave
		{
			get { return Read(WaveInput, 0); }
		}

		// length x, length z, offset x, offset z
		public int[] GetMapDimension()
		{
			return new int[] { Read(LengthXInput, 30), Read(LengthZInput, 30), Read(OffsetXInput, 0), Read(OffsetZInput, 0) };
		}

		public int GetRotation()
		{
			return Read(RotationInput, 0);
		}
	}
}
