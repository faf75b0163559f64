using UnityEngine;

namespace rot.utils
{
	// A cell of the map creator's board: a click on it tells the view which cell (x, z) was clicked.
	public class ClickDetector : MonoBehaviour
	{
		public ICallback viewCallback;
		private int x;
		private int z;

		public void Initialization(int x, int z)
		{
			this.x = x;
			this.z = z;
		}

		void OnMouseDown()
		{
			OnClick();
		}

		void OnClick()
		{
			if (viewCallback != null)
			{
				viewCallback.Callback(ActionType.CELL_CLICKED, new Vector2(x, z));
			}
		}
	}
}
