using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The resource bar's buy buttons: opens the shop of the tab, but not while a tutorial leads the player.
public class ShowDrawShopWithCheckTutorialcmd : Command
{
	[Inject]
	public DrawShopTab tab { get; set; }

	public override void Execute()
	{
		TutorialManager tutorial = Service.Get<TutorialManager>();
		if (tutorial != null && tutorial.IsInTutorial())
		{
			return;
		}
		Service.Get<SignalManager>().quickShowChestSignal.Dispatch(tab, new EventDelegate());
	}
}
