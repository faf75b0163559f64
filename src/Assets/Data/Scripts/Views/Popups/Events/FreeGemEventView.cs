/*
 * Free-gem check-in event page. Awake creates one day row per configured day and requests the
 * banner texture, which is set when the async load finishes. Each OnEnable refreshes the tip texts
 * and every day row from FreeGemDataManager, then repositions the day table. Update redraws the
 * remaining time every frame. All data comes through the DataManager property, which looks up the
 * service on each access.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils;

public class FreeGemEventView : MonoBehaviour {
    public UILabel lb_tip1;
    public UILabel lb_tip2;
    public UILabel lb_tip3;
    public UILabel lb_timeRemain;
    public UITable tb_tip;
    public UITable tb_day;
    public UITexture banner;

    readonly List<FreeGemEventDayView> days = new List<FreeGemEventDayView>();


	void Awake () {
        InitTable();
        
        RotTextureTools.OnGetTextureSuccess onSuccess = (Texture texture) => {
            banner.mainTexture = texture;
        };
        Core.Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BANNER_FREEGEM, onSuccess);
	}

    void OnEnable() {
        UpdateText();
        UpdateDataTable();
        tb_day.Reposition();
    }

    /// <summary>
    /// Rows are created only once, in Awake. The number of rows is fixed at the size of the config
    /// list at that time.
    /// </summary>
    void InitTable() {
        var datas = DataManager.GetCheckInGemDays();
        var res = Resources.Load<GameObject>("GUIPrefabs/Event/FreeGemDayView");
        for(int i = 0; i < datas.Count; i++) {
            var o = NGUITools.AddChild(tb_day.gameObject, res);
            days.Add(o.GetComponent<FreeGemEventDayView>());
        }
    }

    /// <summary>
    /// Rows are matched to config entries by position, so row i always shows day entry i.
    /// </summary>
    void UpdateDataTable() {
        var datas = DataManager.GetCheckInGemDays();
        for(int i = 0; i < days.Count; i++) {
            days[i].Show(datas[i]);
        }
    }

    void UpdateText() {
        var eventInfo = DataManager.GetEventInfo();
        var fromDay = Utils.ConvertStringToDateTime(eventInfo.from);
        var toDay = Utils.ConvertStringToDateTime(eventInfo.to);

        // The event's start and end dates are shown as day/month with no zero padding. For
        // example, 5 March shows as "5/3".
        lb_tip1.text = string.Format(LocalizationText.FREE_GEM_TIP_1, fromDay.Day + "/" + fromDay.Month, toDay.Day + "/" + toDay.Month);
        lb_tip2.text = string.Format(LocalizationText.FREE_GEM_TIP_2, DataManager.TotalGemCanReceive().ToString());
        lb_tip3.text = LocalizationText.FREE_GEM_TIP_3;
        tb_tip.Reposition();

        DLog.Log("update text");
    }


    void Update() {
        SetTimeRemain();
    }

    void SetTimeRemain() {
        lb_timeRemain.text = LocalizationText.TIME_REMAINING + Utils.LongTimeToString(DataManager.RemainTime, 2, 0, false);
    }

    FreeGemDataManager DataManager {
        get {
            return Core.Service.Get<FreeGemDataManager>();
        }
    }
}
