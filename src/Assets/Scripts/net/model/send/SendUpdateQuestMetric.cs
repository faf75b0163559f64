using core.drataTo.Network;

namespace rot.net.model.send
{
	// Reports quest progress: the main-quest metric, how much it grew and the metric's cookies (e.g. a mining duration).
	public class SendUpdateQuestMetric : BaseReq
	{
		private int metricId;
		private int value;
		private int[] cookies;

		public SendUpdateQuestMetric(int metricId, int value, int[] cookies) : base(CmdId.UPDATE_QUEST_METRIC.ToString())
		{
			this.metricId = metricId;
			this.value = value;
			this.cookies = cookies;
		}

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
			param.PutInt("metricId", metricId);
			param.PutInt("value", value);
			param.PutIntArray("cookies", cookies);
			return param;
		}
	}
}
