/*
 * Shows the gold and gem from a mining claim and, on OK, applies them and clears that mine. Show
 * stores the two sync parameters, fills the labels at once and starts a delayed pop-in. The
 * parameters are held until the OK click, so the gold and gem sync signals fire in Exit, not in
 * Show. Exit then removes the cave and resets the team tied to that mine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.dataManager.offlineMode;
public class MiningClaimRewardPopup : BasePopup {

    /// <summary>
    /// Seconds playEffect waits before the panel scales in.
    /// </summary>
    private const float DELAY = 0.5f;

    public UITable table;
    public UILabel lb_gold;
    public UILabel lb_gem;
    public GameObject wg_gold;
    public GameObject wg_gem;
    public GameObject btn_ok;
    public TweenScale tweenScale;
    private UserSyncGoldParameter parameter1;
    private UserSyncGemParameter parameter2;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_ok).onClick += Exit;
    }

    public void Show(UserSyncGoldParameter parameter1, UserSyncGemParameter parameter2) {
        // The tween target starts hidden, so nothing is visible during the delay before
        // playEffect.
        NGUITools.SetActive(tweenScale.gameObject, false);
        NGUITools.SetActive(gameObject, true);
        this.parameter1 = parameter1;
        this.parameter2 = parameter2;
        Reward();
        StartCoroutine(playEffect());
    }

    private void Reward() {
        lb_gold.text = Utils.NumberFormat(parameter1.gold);
        lb_gem.text = Utils.NumberFormat(parameter2.gem);
        // The gold row always shows. The gem row hides when gem is zero or less.
        NGUITools.SetActive(wg_gem, parameter2.gem > 0);
        table.Reposition();
    }

    IEnumerator playEffect() {
        yield return new WaitForSeconds(DELAY);
        // Zero scale plus ResetToBeginning makes each pop-in start from nothing, even if an
        // earlier tween ended at full size.
        tweenScale.transform.localScale = new Vector3 (0, 0, 0);
        NGUITools.SetActive(tweenScale.gameObject, true);
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
    }

    private void Exit(GameObject o) {
        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(parameter1);
        Service.Get<SignalManager>().userSyncGemSignal.Dispatch(parameter2);
        RemoveCave();
        NGUITools.SetActive(gameObject, false);
    }

    private void RemoveCave() {
        OfflineModeDataManager MemberID = Service.Get<OfflineModeDataManager>();
        int mineId = Service.Get<CacheServerRequestData>().GetMiningClaimRewardRequest();
        rot.dataManager.offlineMode.GoldCave cave = MemberID.GetGoldCaveWithMineId(mineId);
        Service.Get<OfflineModeDataManager>().RemoveCave(cave);
        // mineId picks a slot in this array, so it must be 0 to 3. Mine 0 maps to MINING_1 and
        // mine 3 to MINING_4.
        Purpose[] teamPurposes = new Purpose[] {
            Purpose.MINING_1,
            Purpose.MINING_2,
            Purpose.MINING_3,
            Purpose.MINING_4,
        };
        Service.Get<UserTeam>().GetTeamData(teamPurposes[mineId]).Reset();
    }
}
