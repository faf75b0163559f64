/*
 * Request that reports an achievement metric value. GetParams extends the base parameters with the
 * metric id and the value as an int.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendAchievementUpdateMetric : BaseReq
    {
        private int metricId;
        private int value;

        public SendAchievementUpdateMetric(int metricId, int value) : base(CmdId.ACHIEVEMENT_UPDATE_METRIC.ToString())
        {
            this.metricId = metricId;
            this.value = value;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            // metricId is an int field but is written with PutUtfString, so the receiver gets
            // text; for example 7 is sent as "7".
            param.PutUtfString("metricId", metricId.ToString());
            param.PutInt("value", value);

            return param;
        }
    }
}
