/*
 * Fills one reward row from a check-in order: a description formatted from the order's id array,
 * plus the order's gold and scenario-key amounts.
 */
using rot.main.guild;

public class GuildCheckInRewardPopupRowView : UnityEngine.MonoBehaviour {

    public UILabel lb_text;
    public UILabel lb_gold;
    public UILabel lb_key;


    public void Show(GuildCheckInOrderInfo order)
    {
        NGUITools.SetActiveSelf(this.gameObject, true);
        int[] ids = order.GetArray();
        // A one-element array uses the single-value text. Longer arrays use the two-value text
        // with only the first two elements, so {10, 20, 30} formats 10 and 20.
        if (ids.Length < 2)
        {
            lb_text.text = string.Format(
                LocalizationText.CHECK_IN_REWARD_POPUP_NOTICE_5
                , ids[0]);
        }
        else
        {
            lb_text.text = string.Format(
                LocalizationText.CHECK_IN_REWARD_POPUP_NOTICE_4
                , ids[0], ids[1]);
        }
        this.lb_gold.text = order.gold.ToString();
        this.lb_key.text = order.scenarioKey.ToString();
    }

    public void Hide()
    {
        NGUITools.SetActiveSelf(this.gameObject, false);
    }

}
