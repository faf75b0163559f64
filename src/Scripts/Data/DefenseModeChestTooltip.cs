/*
 * Tooltip listing the rewards of one defense-mode chest, placed near the mouse. Show converts each
 * chest reward config into a GiftInfo. Each random-equipment gift is expanded into weapon, armor
 * and accessory entries, and these are merged by equipment type into one entry spanning the widest
 * grade range. The results fill a fixed pool of reward views under the table. The background then
 * widens to fit the table, and the widget is clamped away from the right and bottom screen edges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.net;
using UnityEngine;

public class DefenseModeChestTooltip : BasePopup {

    public UISprite bg;
    public UIWidget mask;
    public UITable table;
    public UIWidget widget;
    public GameObject btn_close;
    ReciveGiftItemView[] rewardViews;

    protected override void Awake() {
        base.Awake();
        // The pool is captured once; without the includeInactive flag, only reward views active at
        // Awake are collected.
        rewardViews = table.GetComponentsInChildren<ReciveGiftItemView>();
        UIEventListener.Get(btn_close).onClick += Hide;
    }


    public void Show(List<DefenseModeChestRewardConfig> rewardConfigs) {
        NGUITools.SetActive(gameObject, true);
        ShowReward(rewardConfigs);
        SetBgSize();
        SetPosition();
    }

    void ShowReward(List<DefenseModeChestRewardConfig> rewardConfigs) {
        List<GiftInfo> defenseGifts = new List<GiftInfo>();
        for (int i = 0; i < rewardConfigs.Count; i++) {
            defenseGifts.Add(Transfer(rewardConfigs[i]));
        }
        List<GiftInfo> rewards = Collapse(defenseGifts);
        // Views beyond the reward count are hidden, and rewards beyond the number of views are not
        // shown.
        for (int i = 0; i < rewardViews.Length; i++) {
            if (i < rewards.Count) {
                rewardViews[i].Show(rewards[i]);
            }
            else {
                rewardViews[i].Hide();
            }
        }
        table.Reposition();
    }



    /// <summary>
    /// Non-random gifts keep their original order; the merged random-equipment entries are appended
    /// after them.
    /// </summary>
    private List<GiftInfo> Collapse(List<GiftInfo> origin) {
        List<GiftInfo> seperated = new List<GiftInfo>();
        List<GiftInfo> result = new List<GiftInfo>();

        for (int i = 0; i < origin.Count; i++) {
            seperated.AddRange(Seprate(origin[i]));
        }
        Dictionary<EquipmentType, RandomEquipmentGiftInfo> randomDict = new Dictionary<EquipmentType, RandomEquipmentGiftInfo>();
        for (int i = 0; i < seperated.Count; i++) {
            if (seperated[i].type == GiftType.RANDOM_EQUIPMENT) {
                RandomEquipmentGiftInfo reGif = seperated[i] as RandomEquipmentGiftInfo;
                // The first gift seen for a type is stored and becomes the accumulator; merging it
                // with itself leaves its grade unchanged.
                if (!randomDict.ContainsKey(reGif.equipmentType)) {
                    randomDict.Add(reGif.equipmentType, reGif);
                }
                int[] grandes = reGif.gradeArray;
                // Grade arrays are treated as [min, max]; for example, weapon gifts with [2,4] and
                // [3,6] merge into [2,6].
                int min = Math.Min(grandes[0], randomDict[reGif.equipmentType].gradeArray[0]);
                int max = Math.Max(grandes[1], randomDict[reGif.equipmentType].gradeArray[1]);
                randomDict[reGif.equipmentType].SetGrade(new int[2] {min,max});
            }
            else {
                result.Add(seperated[i]);
            }
        }

        foreach (KeyValuePair<EquipmentType, RandomEquipmentGiftInfo> pair in randomDict) {
            result.Add(pair.Value);
        }

        return result;
    }

    private List<GiftInfo> Seprate(GiftInfo origin) {
        List<GiftInfo> result = new List<GiftInfo>();
        switch (origin.type) {
            case GiftType.RANDOM_EQUIPMENT: {
                    RandomEquipmentData data = Service.Get<ConfigManager>().GetEquipmentGeneratorConfig().GetRandomEquipmentData(origin.GetConfigId());
                    // Each random-equipment gift becomes three entries, one each for weapon, armor
                    // and accessory, all with the grade range of the referenced random-equipment
                    // data.
                    for (int i = 0; i < 3; i++) {
                        RandomEquipmentGiftInfo reGift = new RandomEquipmentGiftInfo();
                        reGift.SetGrade(data.GetArrayGrade());
                        EquipmentType type = (EquipmentType)(i == 0 ? (int)EquipmentType.WEAPON : i == 1 ? (int)EquipmentType.ARMOR : (int)EquipmentType.ACCESSORY);
                        reGift.SetType(type);
                        result.Add(reGift);
                    }
                    break;
                }
            default:
                result.Add(origin);
                break;
        }
        return result;
    }

    private GiftInfo Transfer(DefenseModeChestRewardConfig defense) {
        GiftType type = GiftType.GOLD;
        // Matching ignores case; a type string not listed here keeps the GOLD default.
        switch (defense.type.ToLower()) {
            case ("gold"):
                type = GiftType.GOLD;
                break;
            case ("gem"):
                type = GiftType.GEM;
                break;
            case ("equipment"):
                type = GiftType.ITEM;
                break;
            case ("hero"):
                type = GiftType.HERO;
                break;
            case ("randomcoupon"):
                type = GiftType.RANDOM_COUPON;
                break;
            case ("randomequipment"):
                type = GiftType.RANDOM_EQUIPMENT;
                break;
        }
        // The numeric config id is turned into a string by concatenating it with an empty string.
        GiftInfo rt = new GiftInfo(type, defense.quantity, defense.configId + "");
        return rt;
    }
    private void SetBgSize() {
        int padding = 20;
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(table.transform);
        // Only the width is adjusted: a table 300 wide gives a background of 340, with 20 on each
        // side.
        bg.width = (int)bounds.size.x + padding * 2;
    }

    private IEnumerator Delay() {
        yield return null;
    }


    private void SetPosition() {
        Vector3 pos = Input.mousePosition;
        Camera cam = NGUITools.FindCameraForLayer(gameObject.layer);

        // The mouse position in pixels becomes a viewport fraction clamped to 0..1.
        pos.x = Mathf.Clamp01(pos.x / Screen.width);
        pos.y = Mathf.Clamp01(pos.y / Screen.height);

        float offsetY = cam.orthographicSize / transform.lossyScale.y;
        // For example, with offsetY 2 on a 1000x800 screen, boundaryY is 200, so max is (0.2,
        // 0.25); x is capped at 0.8 and y kept at or above 0.25.
        float boundaryY = Screen.height * 0.5f / offsetY;

        Vector2 max = new Vector2(boundaryY / Screen.width, boundaryY / Screen.height);

        pos.x = Mathf.Min(pos.x, 1f - max.x);
        pos.y = Mathf.Max(pos.y, max.y);

        widget.transform.position = cam.ViewportToWorldPoint(pos);
        pos = widget.transform.localPosition;
        // The local position is rounded to whole units after the viewport conversion so the widget
        // does not sit on fractional coordinates.
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        widget.transform.localPosition = pos;

    }
}
