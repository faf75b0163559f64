/*
 * A list row that shows one SwitchMate: its name, hero info, level, upgrade and quality
 * background, plus a select button or a cooldown. Clicking select sends the mate id, or
 * "NOT_USE_MATE" when this mate is already the current one, through selectMateSignal. The mediator
 * puts that id on a shared signal and passes it back to OnSelectMate on each row, so only the
 * matching row keeps the highlight. Update checks usability once per second so the cooldown text
 * keeps counting down.
 */
using System;
using UnityEngine;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;


public class SwitchMateRowView : WrapContentItemView
{
    public UISprite sp_icon, sp_bgQuality;
	public UISprite star;
    public UILabel mate_name, heroName, lb_status, lb_cooldown, lb_level, lb_upgrade;
	public GameObject btn_select_bg; 

    public GameObject wg_cooldown;
	protected SwitchMate mate;
    private UISprite sp_bg;
	private float time;
    private bool isSelect;
	private const string BG_DEFAULT = "Ui_nen";
	private const string BG_SELECT = "nen sang";

    /// <summary>
    /// Dispatched only by SelectMate. The row mediator listens and re-sends the id to every row.
    /// </summary>
    internal Signal<string> selectMateSignal = new Signal<string>();

    void Awake() {
        sp_bg = GetComponent<UISprite>();
		UIEventListener.Get(btn_select_bg.gameObject).onClick += SelectMate;
    }

	private void SelectMate(GameObject o)
	{
		// Toggle: if the current mate is "a1" and this row holds "a1", it sends "NOT_USE_MATE";
		// otherwise it sends this row's id.
		var mateId = Service.Get<SwitchMateDataManager>().GetCurrentSelectMate() == mate.mateId ? "NOT_USE_MATE" : mate.mateId;
		DLog.Log("select: " + mateId);
		selectMateSignal.Dispatch(mateId);
	}

    public void OnSelectMate(string mateID) {
		// A destroyed component compares false in Unity, and inactive rows are skipped, so late
		// dispatches leave them untouched.
		if (this && NGUITools.GetActive(gameObject)) {
			// The highlight and isSelect change together, and CheckSelectBtn reads isSelect for
			// the button label.
			if (mate != null && mateID == mate.mateId) {
				sp_bg.spriteName = BG_SELECT;
				isSelect = true;
			} else {
				sp_bg.spriteName = BG_DEFAULT;
				isSelect = false;
			}
			CheckSelectBtn();
		}
    }

    protected override void OnShow(WrapContentData data) {
        base.OnShow(data);
        NGUITools.SetActive(gameObject, true);

        // The "as" cast leaves mate null when the data is not a SwitchMate.
        mate = data as SwitchMate;
        CheckSelectBtn();
        ShowInfo();
    }

    protected virtual void ShowInfo()
    {
        mate_name.text = GetMateName(mate.mateName);

        var mateHeroInfo =
            Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(mate.configHeroId);

        star.spriteName = Utils.GetHeroStarSpriteName(mateHeroInfo);
        heroName.text = Utils.GetHeroFullName(mateHeroInfo);

        lb_level.text = Utils.GetHeroLv(mate.heroLevel).ToString();
        lb_upgrade.text = Utils.GetHeroEnchantWithColor(mate.heroUpgradeLevel);
        sp_bgQuality.spriteName = Utils.GetHeroQualityBg(mateHeroInfo.grade);

		sp_icon.spriteName = Utils.GetHeroIcon(mateHeroInfo, sp_icon);
		star.MakePixelPerfect();
    }

    private string GetMateName(string originName)
    {
        // The match ignores case, so "7Heroes" is shown as the localized text of key
        // "FRIEND_7HEROES". Any other name is shown as it is.
        return originName.ToLower() == "7heroes" ? Localization.Get("FRIEND_" + originName.ToUpper()) : originName;
    }

    public void Hide() 
    {
        NGUITools.SetActive(gameObject, false);
    }

    private void CheckSelectBtn() {
        // Any exception, for example from a null mate, is caught and only logged, and the labels
        // keep their old text.
        try {
            if (mate.usable()) {
                ActiveSelectBtn();
            } else {
                DeactiveSelectBtn();
            }
        } catch (Exception) {
            GameLog.Log("Row is null : " + (mate == null), false);
        }
    }

    private void ActiveSelectBtn() {
        // A selected row shows UN_SELECT so a second click clears the choice; the cooldown widget
        // is hidden while the mate is usable.
        lb_status.text = isSelect ? LocalizationText.UN_SELECT : LocalizationText.SELECT;
        NGUITools.SetActive(wg_cooldown, false);
    }

    private void DeactiveSelectBtn() {
        // While the mate is unusable, the cooldown widget is visible and shows the remaining
        // GetCoolDown time.
        lb_cooldown.text = Utils.LongTimeToString(mate.GetCoolDown(), 1, 0, false);
        NGUITools.SetActive(wg_cooldown, true);
    }

    void Update() {
		// time starts at 0, so the first check runs on the first frame after one second of game
		// time, and then once per second.
		if(Time.time - time >= GetDelayUpdate()) {
			CheckSelectBtn();
			time = Time.time;
		}
    }

	private int GetDelayUpdate() {
		return 1;
    }
}
