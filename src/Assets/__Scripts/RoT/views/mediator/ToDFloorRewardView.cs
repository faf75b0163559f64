/*
 * Shows the first-conquest reward of a Tower of Devils floor. The tower and floor are set through
 * Init, ChangeFloor or QuickMoveToFloor. Each floor change asks TowerOfDevilsManager whether the
 * reward was claimed and what it is, then sets the icon, text and completion marker.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.sea.pvp;



public class ToDFloorRewardView : View {
    public UISprite icon;
    public UILabel explain;
    public GameObject completeObj;
    int currentFloor;
    int currentTower;

    public void Init(int tower, int floor) {
        ChangeTower(tower);
        ChangeFloor(floor);
    }

    public void ChangeFloor(int floor) {
        currentFloor = floor;
        ShowReward();
    }

    /// <summary>
    /// Only stores the tower; the display refreshes on the next ChangeFloor, which is why Init and
    /// QuickMoveToFloor set the tower first.
    /// </summary>
    public void ChangeTower(int tower) {
        currentTower = tower;
    }

    /// <summary>
    /// Expects at least two elements: tower at 0 and floor at 1.
    /// </summary>
    public void QuickMoveToFloor(int[] arr) {
        ChangeTower(arr[0]);
        ChangeFloor(arr[1]);
    }


    void ShowReward() {
        // Floor 0 is treated as floor 1 and stored back.
        if(currentFloor==0) {
            currentFloor = 1;
       }
        TowerOfDevilsManager todManager = Service.Get<TowerOfDevilsManager>();
        bool complete = todManager.HasClaimFirstConquestReward(currentTower, currentFloor);
        NGUITools.SetActive(completeObj, complete);
        TowerRewardInfo trInfo = todManager.GetTowerRewardInfo(currentTower, currentFloor);
        // Reward types not listed here leave the icon and text from the previous floor.
        switch (trInfo.GetRewardType) {
            case RewardType.Gold:
                icon.spriteName = "packgold";
                explain.text = "x " + Utils.NumberFormat(trInfo.rewardValue);
                AnchorIcon(100);
                break;
            case RewardType.Gems:
                icon.spriteName = "packgem";
                explain.text = "x " + Utils.NumberFormat(trInfo.rewardValue);
                AnchorIcon(100);
                break;
            case RewardType.RandomCoupon:
                // A coupon shows its name instead of an "x amount" count.
                CouponInfo info = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(trInfo.rewardValue);
                icon.spriteName = Utils.GetCouponIcon(info, icon);
                explain.text = Utils.GetRandomCouponName(trInfo.rewardValue);
                AnchorIcon(100);
                break;
            case RewardType.Clover:
                icon.spriteName = "clover";
                explain.text = "x " + Utils.NumberFormat(trInfo.rewardValue);
                AnchorIcon(70);
                break;
            case RewardType.RaidTicket:
                icon.spriteName = "raidTicket";
                explain.text = "x " + Utils.NumberFormat(trInfo.rewardValue);
                AnchorIcon(100);
                break;
        }
    }

    /// <summary>
    /// MakePixelPerfect with Free gives the sprite its native size. BasedOnWidth then makes the
    /// height follow the width, so a 200×100 sprite set to width 100 becomes 100×50.
    /// </summary>
    void AnchorIcon(int width) {
        icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        icon.MakePixelPerfect();
        icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        icon.width = width;
    }
}
