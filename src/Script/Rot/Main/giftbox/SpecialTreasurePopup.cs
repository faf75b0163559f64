/*
 * Popup offering the two monthly treasure packs. Show stores the notify parameter and fills the
 * item views. Close and Skip hide the popup and resume the popup queue when one is given, and Skip
 * also records the current time under the special treasure skip key. OnBuyPackSuccess, wired up by
 * the mediator, shows a success warning and refreshes both items.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.giftbox;
using rot.net;
using System.Collections;
using UnityEngine;
using rot.net.model.send;
using rot.command;

public class SpecialTreasurePopup : BasePopup
{
    public GameObject btn_close;
    public GameObject btn_skip;
    public UITable tb_desc;
    private SpecialTreasurePopupItemView[] itemViews;
    private ShowPopupNotifyParameter parameter;

    protected override void Awake()
    {
        base.Awake();
        // Child item views in hierarchy order; UpdateData needs at least two, the first for the
        // normal pack and the second for the premium pack.
        itemViews = GetComponentsInChildren<SpecialTreasurePopupItemView>();
        UIEventListener.Get(btn_close).onClick += ClosePopup;
		UIEventListener.Get (btn_skip).onClick += SkipToday;
    }

    public void Show(ShowPopupNotifyParameter parameter)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        // Both button handlers read this parameter, so Show must run before either button is
        // clicked.
        this.parameter = parameter;
        UpdateData();
    }

    protected override void onEnable()
    {
        base.onEnable();
        RotCoroutiner.StartCoroutine(DelayReposition());
    }

    /// <summary>
    /// Waits one frame after the popup is enabled before repositioning the description table.
    /// </summary>
    IEnumerator DelayReposition()
    {
        yield return null;
        tb_desc.Reposition();
    }

    private void UpdateData()
    {
        itemViews[0].Show(TreasurePackType.NORMAL_MONTHLY);
        itemViews[1].Show(TreasurePackType.PREMIUM_MONTHLY);
    }

    private void ClosePopup(GameObject o)
    {
        Hide();
        if (parameter.onContinueQueue != null)
        {
            parameter.onContinueQueue.Execute();
        }
    }

    private void SkipToday(GameObject o)
    {
		Hide();
        PlayerPrefsX.SetString(PlayerPrefsX.SPECIAL_TREASURE_SKIP_TIME, RotTime.GetCurrentTimeInSeconds().ToString());
        if (parameter.onContinueQueue != null)
        {
            parameter.onContinueQueue.Execute();
        }
    }

    public void OnBuyPackSuccess()
    {
        Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.PURCHASE_SUCCESSED);
        UpdateData();
    }
}
