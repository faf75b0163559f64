/*
 * Looks up the MainScreenView bound under the name MainPanel and calls Show on it. It does nothing
 * if the lookup returns null.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

public class ShowMainPanelPopupCmd : Command
{
    public override void Execute()
    {
		MainScreenView mainScreenView = injectionBinder.GetInstance<MainScreenView>("MainPanel");

		if (mainScreenView != null) {
			mainScreenView.Show ();
		}
    }
}
