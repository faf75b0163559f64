/*
 * Shows the key recovery info popup for the injected UserData.KeyCode and passes the injected
 * Transform anchor with it. The class is named ShowKeyRecoveryInfoCmd, and GetInjectName returns
 * string.Empty.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main;
using rot.main.view;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class ShowKeyRecoveryInfoCmd : BaseShowPopupCmd
{

    [Inject]
    public UserData.KeyCode KeyCode { get; set; }

    [Inject]
    public Transform anchor { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<KeyRecoveryInfoPopup>();
        popup.Show(KeyCode, anchor);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/KeyRecoveryInfoPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
