/*
 * Draws one day of the free-gem calendar: its day label and gem amount, plus a tick on every day
 * up to and including the manager's current day. With Currentday 3, days 1 to 3 are ticked.
 */
using UnityEngine;
using drataTo.Utils;

public class FreeGemEventDayView : MonoBehaviour {
    public UILabel lb_title;
    public UILabel lb_quantity;
    public GameObject wg_tick;

    public void Show(EventCheckInGemDay config) {
        var title = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.DAY) + " " + config.day;
        lb_title.text = title;
        lb_quantity.text = config.gem.ToString();
        NGUITools.SetActiveSelf(wg_tick, config.day <= Core.Service.Get<FreeGemDataManager>().Currentday);
    }
}
