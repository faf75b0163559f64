/*
 * Fills the label at start with a localized tip whose key ends in 1 to 9, since the integer
 * Random.Range excludes its upper bound.
 */
using UnityEngine;

namespace rot.main.view
{
    public class TipView : MonoBehaviour
    {
        public UILabel tipLabel;
        void Start()
        {
            tipLabel.text = GetTip();
        }

        string GetTip()
        {
            string[] prefixes = { "Tip01", "Tip02", "Tip03", "Tip04", "Tip05" };
            return Localization.Get("SCENARIO_LOSE_TIPS_" + Random.Range(1, 10));
        }
    }
}
