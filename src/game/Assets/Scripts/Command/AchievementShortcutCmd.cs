using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
	// An achievement's "go" button: the shortcut names the place (a GoToTakenPlaceManager place id) where the
	// achievement's goal is played; the player is taken there.
	public class AchievementShortcutCmd : Command
	{
		[Inject]
		public string shortcut { get; set; }

		public override void Execute()
		{
			int placeId;
			if (!int.TryParse(shortcut, out placeId))
			{
				GameLog.Log("achievement shortcut without a place: " + shortcut);
				return;
			}
			Service.Get<GoToTakenPlaceManager>().OnClick(placeId);
		}
	}
}
