/*
 * Shows a small timed info popup about one key type: the current clock time, the shop purchase
 * count for that key's item, and how long until the next key and until the keys are full. Show
 * anchors the popup, restarts its fade tween and fills the label. Update then rebuilds the text
 * about once a second. When the alpha tween finishes playing, the popup hides itself.
 */
#region

using drataTo.Utils.Core;
using UnityEngine;

#endregion

public class KeyRecoveryInfoPopup : BasePopup {
    /// <summary>
    /// Refresh period in seconds for the label text, counted with Time.deltaTime in Update.
    /// </summary>
    const float DELAY = 1f;
    float time;

    public UILabel lb_currentTime;
    public UIWidget wg;
    public TweenAlpha tweenAlpha;

    UserData.KeyCode keyCode;

    /// <summary>
    /// Indexed by the integer value of the key code, so it needs an entry at every index a shown
    /// key code can take.
    /// </summary>
    int[] ITEM_ID = new int[] {
        rot.config.MerchantInfos.DUNGEON_KEY,
        rot.config.MerchantInfos.TOWER_KEY,
        rot.config.MerchantInfos.TOWER_KEY,
    };

    protected override void Awake() {
        base.Awake();
        // Hides the popup once the fade tween reaches its end, so the popup only stays up for the
        // tween's duration.
        this.tweenAlpha.onFinished.Add(
            new EventDelegate(
                () => { this.Hide(); }
            )
        );
    }

    public void Show(UserData.KeyCode keyCode, Transform anchor) {
        NGUITools.SetActive(this.gameObject, true);

        this.keyCode = keyCode;
        this.Anchor(anchor);
        // Resetting before PlayForward restarts the fade from the start even if an earlier showing
        // was mid-tween or finished.
        this.tweenAlpha.ResetToBeginning();
        this.tweenAlpha.PlayForward();
        this.UpdateData();
        this.time = 0;
    }

    void Anchor(Transform anchor) {
        this.wg.topAnchor.target = anchor;
        // With relative 0 the top edge follows the anchor's bottom edge, and -10 puts it 10 units
        // lower; the left edge sits at the anchor's horizontal centre (relative 0.5).
        this.wg.topAnchor.absolute = -10;
        this.wg.topAnchor.relative = 0f;

        this.wg.leftAnchor.target = anchor;
        this.wg.leftAnchor.absolute = 0;
        this.wg.leftAnchor.relative = 0.5f;
    }

    void UpdateData() {
        // The three parts are joined in order; the second and third begin with their own newlines,
        // so the label reads as separate lines.
        this.lb_currentTime.text = this.CurrentTime() + this.NumOfPurchase() + this.GetRecoveryTime();
    }

    string CurrentTime() {
        var now = RotTime.GetCurrentTimeWithTimeZone();
        return LocalizationText.CURRENT_TIME + ": " + this.NumberToString(now.Hour) + ":" + this.NumberToString(now.Minute) + ":" + this.NumberToString(now.Second);
    }

    string NumOfPurchase() {
        // Casts the key code to an index into ITEM_ID to pick the shop item whose remaining and
        // maximum purchase counts are shown.
        var itemId = ITEM_ID[(int) this.keyCode];

        var shopMerchantProducts = Service.Get<ConfigManager>().GetShopMerchantConfig().GetShopMerchantProduct(itemId);

        return "\n" + LocalizationText.NUMBER_OF_THE_PURCHASED + ": " + shopMerchantProducts.numOfPurchaseLeft + "/" + shopMerchantProducts.actualMaxNumOfPurchase;
    }

    string GetRecoveryTime() {
        string result = string.Empty;
        var newKeyGenerateTime = Service.Get<ConfigManager>().GetConstantConfig().newKeyGenerateTime;

        // When the key is at its maximum, only the "key is full" line is shown; otherwise the
        // label gets the time to the next key, the full-recovery time and the generation interval.
        if (UserTools.IsMaxKey(this.keyCode) == false) {
            switch (keyCode) {
                case UserData.KeyCode.Pvp:
                    break;
                case UserData.KeyCode.Dungeon: {
                    int maxPlusKey = 0;
                    // GetDungeonKey fills maxPlusKey through ref, and that value is formatted as
                    // the time until the next key; the returned count is not used here.
                    int dungeonKey = Service.Get<UserData>().GetDungeonKey(ref maxPlusKey);
                    result += "\n" + LocalizationText.MORE_IN + ": " + Utils.TimeToString(maxPlusKey);
                    break;
                }
                default: {
                    int maxPlusKey = 0;
                    int towerKey = Service.Get<UserData>().GetTowerKey(ref maxPlusKey);
                    result += "\n" + LocalizationText.MORE_IN + ": " + Utils.TimeToString(maxPlusKey);
                    break;
                }
            }

            result += "\n" + LocalizationText.FULL_IN + ": " + UserTools.GetKeyFullRecovery(this.keyCode);
            if (keyCode != UserData.KeyCode.Pvp)
                result += "\n" + LocalizationText.INTERVAL + ": " + (int) (newKeyGenerateTime[(int) this.keyCode] / 60f) + "M";
        }
        else
            result = "\n" + LocalizationText.KEY_IS_FULL;

        return result;
    }

    void Update() {
        // time is reset to 0 after each refresh and in Show, so this branch always runs; at about
        // 60 frames per second it refreshes roughly every 60 frames.
        if (this.time < DELAY) {
            this.time += Time.deltaTime;
            if (this.time >= DELAY) {
                this.UpdateData();
                this.time = 0f;
            }
        }
    }

    string NumberToString(int number) {
        // Zero-pads values under 10 so clock fields keep two digits, e.g. 7 becomes "07" and 12
        // stays "12".
        return number >= 10 ? number.ToString() : "0" + number;
    }
}
