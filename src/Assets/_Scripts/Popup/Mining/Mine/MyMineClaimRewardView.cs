/*
 * Claim panel for a finished mine. Show reads the player's mine record for the id set by Init and
 * fills in the gold and gem totals. The collect button plays the collect sounds and dispatches the
 * claim request for that mine.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.dataManager.offlineMode;
using rot.net;

public class MyMineClaimRewardView : MonoBehaviour {

    public UILabel lb_gold;
    public UILabel lb_gem;

    public UISprite sp_gold;
    public UISprite sp_gem;

    public UITable table;

    public GameObject btn_collect;

    private int mineId;

    private void Awake() {
        UIEventListener.Get(btn_collect).onClick += ClaimReward;
    }

    public void Init(int mineId) {
        this.mineId = mineId;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        rot.net.Mine myMineData = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(mineId).GetMyMineData().data;
        // The gem group hides when no gem was mined. ClaimReward later reads this state to decide
        // on the gem sound.
        NGUITools.SetActive(sp_gem.transform.parent.gameObject, myMineData.miningGem > 0);
        sp_gem.spriteName = "icon_gem" + 2;
        sp_gold.spriteName = "icon_gold" + 2;
        lb_gold.text = myMineData.miningGold.ToString();
        lb_gem.text = myMineData.miningGem.ToString();
        table.Reposition();
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    private void ClaimReward(GameObject o) {
        SoundManager.Get().PlaySfx(UISfx.OFFLINEMODE_COLLECT_COIN);
        // GetActive reflects the parent group hidden in Show, so the gem sound plays only when
        // gems were shown.
        if (NGUITools.GetActive(sp_gem.gameObject))
        {
            SoundManager.Get().PlaySfx(UISfx.OFFLINEMODE_COLLECT_GEM);
        }
        Service.Get<SignalManager>().sendMiningClaimRewardSignal.Dispatch(mineId);
    }
}
