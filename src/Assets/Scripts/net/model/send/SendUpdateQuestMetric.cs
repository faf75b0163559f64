using core.drataTo.Network;

namespace rot.net.model.send
{
	// Reports quest progress; no caller in the game fills it in yet, so it carries the command alone.
	public class SendUpdateQuestMetric : BaseReq
	{
		public SendUpdateQuestMetric() : base(CmdId.UPDATE_QUEST_METRIC.ToString())
		{
		}
	}
}
