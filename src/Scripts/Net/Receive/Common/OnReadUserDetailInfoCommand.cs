/*
 * Parses the detailed user record from the reply and routes it by
 * GameStaticData.readUserDetailGoal. VISIT fills the visit parameter and fires the visit signal,
 * SHOW_INFO_ARENA turns the record into arena opponent data for the info popup, and any other goal
 * only logs.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.net;
using rot.main.datamanager;
using rot.main.signals.friend;

namespace rot.command.Network.receive
{
	public class OnReadUserDetailInfoCommand : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
        public VisitUserSignal visitUserSignal { get; set; }

		public override void Execute ()
		{
			rot.net.UserData userData = LitJson2.JsonMapper.ToObject<rot.net.UserData>(
				obj.GetSFSObject("result").ToJson());
			GameLog.Log("user data: " + obj.GetSFSObject("result").ToJson());
			GameLog.NetworkPacketLog(CmdId.READ_USER_DETAIL_INFO.ToString(), obj);

			switch (Service.Get<GameStaticData>().readUserDetailGoal)
			{
				case ReadUserDetailGoal.VISIT:
					Service.Get <GameStaticData>().visitUserParameter.MapValue(userData);
					visitUserSignal.Dispatch();
					break;
				case ReadUserDetailGoal.SHOW_INFO_ARENA:
					Purpose randomPurpose = Purpose.SCENARIO_1;
					ArenaOpponentData opponentData =
						ArenaTools.ConvertArenaOpponentData(randomPurpose, userData);
					Service.Get<SignalManager>().showArenaUserInfoSignal.Dispatch(opponentData);
					break;
			}
			// The goal is reset to NONE after every reply, so a later reply with no new goal set
			// only logs.
			Service.Get<GameStaticData>().readUserDetailGoal = ReadUserDetailGoal.NONE;
		}
	}
}
