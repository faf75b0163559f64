/*
 * Locked-mine panel. Show fills the localized requirement text with the VIP level that unlocks the
 * mine id given to Init, so Init must run before Show.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.dataManager.offlineMode;
using rot.net;

public class MyMineLockView : MonoBehaviour {

    public UILabel lb_content;

    private int mineId;

    public void Init(int mineId) {
        this.mineId = mineId;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        int vipRequire = Service.Get<OfflineModeDataManager>().GetVipLevelUnlockMine(mineId);
        lb_content.text = string.Format(LocalizationText.REQUIRE_VIP_TO_UNLOCK, vipRequire);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
