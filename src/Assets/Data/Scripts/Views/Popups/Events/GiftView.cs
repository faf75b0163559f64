/*
 * Shows one gift icon, and Hide turns it off again. Show activates the view, sets the border, and
 * passes the icon, background and quantity label to GameEventTool.SetGiftIcon.
 */
using UnityEngine;
using drataTo.Utils;
using rot.tools.gameEvent;

public class GiftView : MonoBehaviour {
    public UISprite border;
    public UISprite bg;
    public UISprite sp_icon;
    public UILabel lb_quantity;

    public void Show(GiftInfo giftInfo) {
        NGUITools.SetActive(gameObject, true);
        // The border is reset before the scroll check, so a reused view that last showed a scroll
        // gets its normal frame back.
        Utils.SetSpriteName(border, "nen ava");
        if (giftInfo.type == GiftType.SCROLL) {
            Utils.SetSpriteName(border, "empty");
        }
        GameEventTool.SetGiftIcon(giftInfo, sp_icon, bg, lb_quantity);
    }

    public void Hide() {
        NGUITools.SetActive(gameObject, false);
    }
}
