/*
 * Inventory item view whose team is the purpose for the current defense-mode difficulty.
 */
using rot.main.datamanager;
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.defense {
    public class DefenseModeInventoryItemView : NormalInventoryItemView {


        protected override Purpose GetTeamID() {
            Purpose result = Utils.GetDefenseModePurpose(Service.Get<DefenseModeDataManager>().CurrentDifficulty);
            return result;
        }
    }
}
