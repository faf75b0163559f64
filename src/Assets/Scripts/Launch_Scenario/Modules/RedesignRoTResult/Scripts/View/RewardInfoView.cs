/*
 * Shows a quantity with a lower-cased icon sprite name, or hides itself when the quantity is zero
 * or the icon name is empty.
 */
using UnityEngine;

namespace rot.main.view{
	public class RewardInfoView : MonoBehaviour {
		public UILabel label;
		public UISprite icon;

		public void Show (int quantity, string icon)
		{
			NGUITools.SetActive (gameObject, true);
			if (quantity == 0 || icon == string.Empty) {
				Hide ();
			} else {
				label.text = quantity.ToString ();
				this.icon.spriteName = icon.ToLower ();
			}
		}

		public void Hide ()
		{
			NGUITools.SetActive (gameObject, false);
		}
	}
}
