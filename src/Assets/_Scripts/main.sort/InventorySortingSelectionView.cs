using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.sort;

namespace rot.main.sort
{
	/// <summary>
	/// Inventory sorting selection view.
	/// 
	/// The view displayed when player have multiple multiple on sorting category.
	/// </summary>
	public class InventorySortingSelectionView : MonoBehaviour
	{
		public UILabel lb_title;

		private GroupComparer groupComparer;
		void Awake()
		{
			UIEventListener.Get(gameObject).onClick += Select;
		}

		/// <summary>
		/// Must be called before any click, since Select dispatches the stored comparer; the title
		/// comes from its localization key.
		/// </summary>
		public void Show(GroupComparer groupComparer)
		{
			lb_title.text = Localization.Get(groupComparer.localizeKey);
			this.groupComparer = groupComparer;
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		void Select(GameObject o)
		{
			Service.Get<SignalManager>().changeInventorySortingTabsignal.Dispatch(groupComparer);
		}
	}
}
