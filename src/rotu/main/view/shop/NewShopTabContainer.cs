using UnityEngine;

namespace rot.main.view
{
	// A tab of the new shop: a table of cards that the tab fills (Awake) and refreshes each time it is shown.
	public abstract class NewShopTabContainer : MonoBehaviour
	{
		public UITable container;

		protected virtual void Awake()
		{
		}

		protected virtual void OnEnable()
		{
			Show();
		}

		public abstract void Show();
	}
}
