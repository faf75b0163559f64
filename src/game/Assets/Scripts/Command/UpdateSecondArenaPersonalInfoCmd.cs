using rot.main.view;
using strange.extensions.command.impl;

// The arena popup shows the player's own rank and arena points again.
public class UpdateSecondArenaPersonalInfoCmd : Command
{
	[Inject]
	public SecondArenaPopup popup { get; set; }

	public override void Execute()
	{
		popup.ShowPersonalInfo();
	}
}
