/*
 * Fills one stat row of the enhance screen, comparing a new value with an earlier one and coloring
 * the value when it rose.
 */
using UnityEngine;

namespace rot.main.view {
    public class EquipmentEnhancePropertyView : PropertyInfoView {

		public UILabel preValueLb;
		
		/// <summary>
		/// Example: new 120 and previous 100 give "120" in NGUI color tags plus the unit, with
		/// "100" beside it; the arrow and old value show only if showChange is true. New 90 and
		/// previous 100 show the larger "100" uncolored and hide both. A null new value empties and
		/// hides the row.
		/// </summary>
		public void SetPropertyEnhance(EquipmentPropertyInfo enhancedInfo, EquipmentPropertyInfo preInfo = null, bool showChange = true) {
			if (enhancedInfo == null) {
				nameLb.text = string.Empty;
				valueLb.text = string.Empty;
				NGUITools.SetActiveSelf(gameObject, false);
			} else {
				NGUITools.SetActiveSelf(gameObject, true);
				string enhanced = string.Empty;
				string pre = string.Empty;
				bool isUp = false;
				if (preInfo == null) {
					enhanced = GetEnhancedString(GetValue(enhancedInfo));
				} else {
					float va = GetValue(enhancedInfo);
					float vc = GetValue(preInfo);
					isUp = va > vc;
					va = Mathf.Max(va, vc);
					enhanced = isUp ? GetEnhancedString(va) : va.ToString();
					pre = vc.ToString();
				}
				NGUITools.SetActiveSelf(arrow.gameObject, isUp && showChange);
				NGUITools.SetActiveSelf(preValueLb.gameObject, isUp && showChange);
				nameLb.text = enhancedInfo.name;
				valueLb.text = enhanced + enhancedInfo.unit;
				preValueLb.text = pre;
				if (table != null) {
					table.Reposition();
				}
			}
		}

		private float GetValue(EquipmentPropertyInfo pInfo) {
			// Base value plus extra value, so the comparison covers both.
			return (float)(pInfo.value + pInfo.extraValue);
		}

		private string GetEnhancedString(float value) {
			return "[48E200]" + value + "[-]";
		}
		
	}
}
