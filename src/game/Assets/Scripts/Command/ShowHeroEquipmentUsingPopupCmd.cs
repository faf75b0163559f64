/*
 * Shows the hero equipment-using popup on the UI_2 camera with the injected
 * ShowHeroEquipmentUsingParameter, declared below. That parameter bundles an equipment list, a
 * message text, and confirm and cancel delegates.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using drataTo.Utils.Core;

public class ShowHeroEquipmentUsingPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ShowHeroEquipmentUsingParameter parameter { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroEquipmentUsingPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroEquipmentUsingPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}

/// <summary>
/// The constructor takes list, text, confirm, cancel, which is not the field order. The list
/// reference is stored as given, so later changes to the caller's list show up here.
/// </summary>
public class ShowHeroEquipmentUsingParameter
{
    public List<EquipmentData> equipmentIds;
    public EventDelegate OnConfirm;
    public EventDelegate OnCancel;
    public string text;

    public ShowHeroEquipmentUsingParameter(List<EquipmentData> equipmentIds, string text, EventDelegate OnConfirm, EventDelegate OnCancel)
    {
        this.equipmentIds = equipmentIds;
        this.text = text;
        this.OnConfirm = OnConfirm;
        this.OnCancel = OnCancel;
    }
}
