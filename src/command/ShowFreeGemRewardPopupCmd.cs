/*
 * Shows the free gem reward popup and passes it the injected notify parameter unchanged. The popup
 * comes from its Event prefab path with an empty inject name.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.command;
using rot.main.datamanager;

public class ShowFreeGemRewardPopupCmd : BaseShowPopupCmd
{
    public ShowFreeGemRewardPopupCmd()
    {
    }

    [Inject]
    public ShowPopupNotifyParameter parameter {get;set;}

    public override void Execute()
    {
        FreeGemRewardPopup popup = (FreeGemRewardPopup)GetInstance<FreeGemRewardPopup>();
        popup.Show(this.parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Event/FreeGemRewardPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
