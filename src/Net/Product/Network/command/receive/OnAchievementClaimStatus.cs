/*
 * Passes the injected API status to GameLog for logging.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.story;
using rot.main.signals;

namespace rot.command.Network.receive
{
	public class OnAchievementClaimStatusCommand : Command
	{	
		[Inject]
		public RecNotifyApiStatus status { get; set; }
		
		override public void Execute()
		{				
			GameLog.NetworkApiStatusLog(status);
					
		}
	}
}
