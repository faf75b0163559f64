/*
 * Shows the terms-of-service container popup; it overrides only the asset path and inject name,
 * leaving the camera to the base.
 */
using strange.extensions.command.impl;

public class ShowTermOfServiceContainerCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        TermOfServiceContainer popup = GetInstance<TermOfServiceContainer>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/TermOfServiceContainer";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
