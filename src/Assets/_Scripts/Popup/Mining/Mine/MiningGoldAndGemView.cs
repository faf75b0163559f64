/*
 * Fills one gold-and-gem row. The gold label gets the optional suffix, and the gem row hides when
 * gem is zero or less.
 */
using UnityEngine;

public class MiningGoldAndGemView : MonoBehaviour {

	public UILabel lb_gold;
    public UILabel lb_gem;

    public void Show(int gold, int gem, string additional = "")
    {
        lb_gold.text = Utils.NumberFormat(gold) + string.Empty + additional;
        lb_gem.text = Utils.NumberFormat(gem);
        NGUITools.SetActive(lb_gem.transform.parent.gameObject, gem > 0);
    }
}
