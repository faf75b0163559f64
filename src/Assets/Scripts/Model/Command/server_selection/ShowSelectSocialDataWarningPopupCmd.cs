/*
 * Shows the social-data warning popup with an injected parameter bundle, and gives the popup
 * command base its prefab path and an empty inject name. The bundle pairs the guest prompt data
 * with cancel and confirm callbacks, so the popup receives all three as one object.
 */
using drataTo.Utils;
using strange.extensions.command.impl;

public class ShowSelectSocialDataWarningPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ShowSelectSocialDataWarningPopupParameter parameter { get; set; }

    public override void Execute()
    {
        SelectSocialDataWarningPopup popup = GetInstance<SelectSocialDataWarningPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/SelectSocialWarningPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}

public class ShowSelectSocialDataWarningPopupParameter
{
    public EventDelegate onCancel;
    public EventDelegate onConfirm;
    public PromptData guestData;

    public ShowSelectSocialDataWarningPopupParameter(PromptData guestData, EventDelegate onCancel, EventDelegate onConfirm)
    {
        this.onCancel = onCancel;
        this.onConfirm = onConfirm;
        this.guestData = guestData;
    }
}
