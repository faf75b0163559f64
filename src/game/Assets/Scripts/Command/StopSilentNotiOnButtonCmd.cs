using strange.extensions.command.impl;
using UnityEngine;

// A silence on a hero ended (SilentSkill); the skill buttons' mediators take the signal themselves and show the
// skill usable again, the command only logs it (as PlaySilentNotiOnButtonCmd does for the start).
public class StopSilentNotiOnButtonCmd : Command
{
	[Inject]
	public int entityId { get; set; }

	public override void Execute()
	{
		DLog.Log("Stop silent noti on button " + entityId);
	}
}
