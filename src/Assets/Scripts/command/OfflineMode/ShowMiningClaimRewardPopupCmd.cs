/*
 * Shows the mining claim reward popup from GUIPrefabs/OfflineMode/MiningClaimRewardPopup, using an
 * empty inject name and passing the injected gold and gem sync parameters to Show.
 */
using UnityEngine;

public class ShowMiningClaimRewardPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public UserSyncGoldParameter parameter1 { set; get; }

    [Inject]
    public UserSyncGemParameter parameter2 { set; get; }

    public override void Execute()
    {
        MiningClaimRewardPopup clone = GetInstance<MiningClaimRewardPopup>();
        clone.Show(parameter1, parameter2);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/OfflineMode/MiningClaimRewardPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
