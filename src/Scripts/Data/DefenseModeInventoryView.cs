/*
 * Inventory view that builds its rows from the defense-mode row prefab.
 */
using rot.main.datamanager;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeInventoryView : NormalInventoryView {
        public override string GetRowPath() {
            return "GUIPrefabs/DefenseMode/DefenseModeInventoryRowView";
        }
    }
}
