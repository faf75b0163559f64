/*
 * A popup for one scenario star chest. It shows the difficulty and map name, the current and
 * required stars, the reward rows, and a collect button that reflects the chest's status. Show
 * stores info, and UpdateButton and ClickBtn both read it, so Show must run first. A click sends
 * the claim only for an UNLOCK chest. The mediator calls UpdateButton again when chest status
 * changes.
 */
using UnityEngine;
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.starchest;

public class StarChestRewardPopup : BasePopup {
	public UILabel lb_name;
	public UILabel lb_star;
	public UILabel lb_btnName;
    public UITable table_item;
    public GameObject btn_collect;
    public GameObject btn_close;

    /// <summary>
    /// Found once in Awake, so the number of rewards shown is limited to these rows.
    /// </summary>
    private ReciveGiftItemView[] reciveGiftItemViews;
    private ScenarioStarChestInfo info;

    protected override void Awake() {
        base.Awake();
        reciveGiftItemViews = table_item.GetComponentsInChildren<ReciveGiftItemView>();

        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_collect).onClick += ClickBtn;
    }

    public void Show(ScenarioStarChestInfo info) {
        NGUITools.SetActive(gameObject, true);

        this.info = info;

        // The difficulty name fills the bracketed first slot and the map name the second.
        var format = "[{0}] {1}: [E87F08][-] ";

        var diffName = Utils.GetDifficultyName((MapDifficulty) info.difficultyId);
        var mapName = Utils.GetMapName(info.mapId);
        var star = Service.Get<StarChestDataManager>().GetMapStar(info.mapId, (MapDifficulty) info.difficultyId);
        lb_name.text = string.Format(format, diffName, mapName);
		// The current stars count for the whole map and difficulty, for example "7/15" against
		// this chest's requirement.
		lb_star.text = star + "/" + info.requiredStars;

        // The label's parent table is repositioned after the title text changes.
        NGUITools.FindInParents<UITable>(lb_name.gameObject).Reposition();

        InitItem();
        UpdateButton();
    }

    public void UpdateButton() {
        var status = Service.Get<StarChestDataManager>().GetChestStatus(info);
        // Only UNLOCK gets the active sprite. CLAIMED shows the upper-case "CLAIMED!" text, and
        // other statuses show COLLECT.
        var spriteBtnName = status == StarChestStatus.UNLOCK ? "btn_bg" : "btn_bg_disable";
        var labelName = status == StarChestStatus.CLAIMED ? Localization.Get("CLAIMED").ToUpper() + "!" : Localization.Get("COLLECT").ToUpper();

        btn_collect.GetComponent<UISprite>().spriteName = spriteBtnName;
        lb_btnName.text = labelName;
    }

    private void InitItem() {
        var infos = Service.Get<StarChestDataManager>().GetRewardInfos(info);
        // Row i shows reward i, and unused rows are hidden before the table is laid out again.
        for (var i = 0; i < reciveGiftItemViews.Length; i++) {
            if (i < infos.Count) {
                reciveGiftItemViews[i].Show(infos[i]);
            } else {
                reciveGiftItemViews[i].Hide();
            }
        }
        table_item.Reposition();
    }


    /// <summary>
    /// Matches the click delegate's signature and calls the parameterless Hide.
    /// </summary>
    void Hide(GameObject o) {
        Hide();
    }

    void ClickBtn(GameObject o) {
        // The status is read again on each click rather than taken from the last UpdateButton.
        var status = Service.Get<StarChestDataManager>().GetChestStatus(info);
        switch (status) {
            case StarChestStatus.LOCK:
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.DONT_HAVE_ENOUGH_STAR, new Vector3(5f, 30), null, 3f));
                break;
            case StarChestStatus.UNLOCK:
                Service.Get<SignalManager>().sendClaimScenarioStarChestSignal.Dispatch(info.id);
                break;
            case StarChestStatus.CLAIMED:
                break;
            default:
                break;
        }
    }
}
