using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	// Power saver on: the screen dims and sleeps as the device's own setting says.
	public class SetSystemSleepCmd : Command
	{
		public override void Execute()
		{
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
}
