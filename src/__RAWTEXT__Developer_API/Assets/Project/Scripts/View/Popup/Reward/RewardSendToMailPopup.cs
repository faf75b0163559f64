/*
 * Lists gifts that were sent to mail. Show fills the pre-placed item views in order and hides any
 * spare ones. The close button hides the popup and runs the callback passed to the most recent
 * Show.
 */
using drataTo.Utils.Core;

using System.Collections.Generic;

using UnityEngine;

public class RewardSendToMailPopup : BasePopup
{
    public GameObject btn_close;

    private ReciveGiftItemView[] itemViews;

    private EventDelegate onClose;

    protected override void Awake()
    {
        base.Awake();
        itemViews = GetComponentsInChildren<ReciveGiftItemView>(true);

        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show(List<GiftInfo> gift, EventDelegate onClose)
    {
        NGUITools.SetActiveSelf(gameObject, true);

        this.onClose = onClose;

        for (int i = 0; i < itemViews.Length; i++)
        {
            // Gifts beyond the number of item views are not shown.
            if (i < gift.Count)
            {
                itemViews[i].Show(gift[i]);
            }
            else
            {
                itemViews[i].Hide();
            }
        }

        Utils.CheckAndLoadAllAtlasInObject(gameObject);
    }

    public void Hide(GameObject o)
    {
        Hide();
        onClose.Execute();
    }

    protected override bool AutoInitAtlas()
    {
        return false;
    }
}
