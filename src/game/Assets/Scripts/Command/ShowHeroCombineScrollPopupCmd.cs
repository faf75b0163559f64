/*
 * Opens the hero combine scroll popup and hands the injected star value straight to Show. The
 * overrides name the prefab path and inject name for the base class.
 */
using rot.command.dispatchsignal;
using rot.main.communicate;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

public class ShowHeroCombineScrollPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public int star { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroCombineScrollPopup>();
        popup.Show(star);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroCombineScrollPopup";
    }

    protected override string GetInjectName()
    {
        return "HeroCombineScrollPopup";
    }
}
