using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	// Power saver off: the screen stays on while the game runs.
	public class SetNeverSleepCmd : Command
	{
		public override void Execute()
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	}
}
