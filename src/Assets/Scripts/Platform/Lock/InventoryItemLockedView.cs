/*
 * Overlay for a locked inventory item. Show and Hide toggle it, and clicking wg_locked dispatches
 * the HERO_IS_LOCKED tooltip anchored to the clicked object, 40 units above it.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.lockFunction
{
	public class InventoryItemLockedView : strange.extensions.mediation.impl.View
	{
		public GameObject wg_locked;

		protected override void Awake ()
		{
			base.Awake ();
			UIEventListener.Get (wg_locked).onClick += ClickMask;
		}

		public void Show() {
			NGUITools.SetActiveSelf (gameObject, true);
		}

		public void Hide() {
			NGUITools.SetActiveSelf (gameObject, false);
		}

		void ClickMask (GameObject o){
			Service.Get<SignalManager> ().showTooltipAtPositionSignal.Dispatch (
				new ShowTooltipAtPositionParameter (LocalizationText.HERO_IS_LOCKED, new Vector3 (0, 40, 0), o, 3)
			);
		}
	}
}
