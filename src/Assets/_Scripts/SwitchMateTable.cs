/*
 * A view that lists switch mates in a SimpleWrapContent, sorted by grade or by level. Enabling it
 * empties the list and asks for data through sendGetSwitchMatesSignal. When the mediator relays
 * the update, OnUpdateSwitchMate rebuilds the list sorted by grade. wg_lock is shown as an overlay
 * whenever selection is disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using GameStateManager;
using rot.main.config;
using rot.main.datamanager;
using drataTo.setting.control;
using drataTo.setting;
using drataTo.Utils.Core;

using Debug = UnityEngine.Debug;

public class SwitchMateTable : View
{
    public GameObject btn_sort_grade, btn_sort_level;
    public UIWidget wg_lock;
    private SimpleWrapContent wrapContent;

    void Awake() {
        // ClearOldView needs wrapContent, so it must be found here. Awake runs before OnEnable.
        wrapContent = GetComponentInChildren<SimpleWrapContent>();
        UIEventListener.Get(btn_sort_grade).onClick += SortGrade;
        UIEventListener.Get(btn_sort_level).onClick += SortLevel;

        SetCanSelectMate(true);
        ClearOldView();
    }

    protected virtual void OnEnable() {
        ClearOldView();
		Service.Get<SignalManager>().sendGetSwitchMatesSignal.Dispatch();
    }

    protected void ClearOldView() {
        // An empty list drops the old rows while the new data is being requested.
        var list = new List<WrapContentData>();
        wrapContent.Setup(list);
    }

	public void OnUpdateSwitchMate()
	{
		ShowFriend(true);
	}

    private void SortGrade(GameObject o) {
        ShowFriend(true);
    }

    private void SortLevel(GameObject o) {
        ShowFriend(false);
    }

    public void ShowFriend(bool sortGrade = true) {
		// A destroyed or inactive table skips the rebuild, but the two sort buttons still get
		// their sprites.
		if (this && NGUITools.GetActive(gameObject)) {
			var list = GetListMate(sortGrade);
			wrapContent.Setup(list);
		}
		// The two buttons always get opposite sprites, and which one is "btn_bg" follows
		// sortGrade.
		btn_sort_grade.GetComponent<UISprite>().spriteName = sortGrade ? "btn_bg" : "btn_bg_active";
		btn_sort_level.GetComponent<UISprite>().spriteName = sortGrade ? "btn_bg_active" : "btn_bg";
    }

    public void SetCanSelectMate(bool canSelect) {
        NGUITools.SetActive(wg_lock.gameObject, !canSelect);
    }

    /// <summary>
    /// Virtual, so a subclass can return another list for the same sort flag.
    /// </summary>
    protected virtual List<WrapContentData> GetListMate(bool sortGrade)
    {
        return Service.Get<SwitchMateDataManager>().GetListMates(sortGrade);
    }
}
