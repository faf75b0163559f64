/*
 * Ends a mining attack by sending the injected result with a cached battle id and the current
 * elapsed frame count.
 */
using UnityEngine;

using rot.net;
using rot.main.view.component.mining;
using drataTo.Utils.Core;

using strange.extensions.command.impl;

namespace rot.command.Network.send
{
	public class SendMineEndAttackCommand : Command
	{
		[Inject]
		public bool result { get; set; }

		[Inject]
		public ROTConnector connector { get; set;}
		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

		public override void Execute ()
		{
			DLog.Log("ss: win: " + result);
			SendRequest();
		}

		private void SendRequest ()
		{
			// The battle id is read from the cache rather than injected, so it must already have
			// been stored there.
			var battleID = cacheServerRequestData.GetMiningAttackBattleID();
			var elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames (false);
			connector.SendMineEndAttackRequest(battleID, result, elapsedFrames);
		}
	}
}
