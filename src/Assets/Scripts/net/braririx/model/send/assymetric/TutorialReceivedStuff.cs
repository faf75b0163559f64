/*
 * Record of something handed out during a tutorial step: a preparation data type plus a collect id
 * and a source step. Both ids stay -1 when the parameterless constructor is used, so -1 means no
 * value was given.
 */
using core.drataTo.Network;

namespace rot.net.model
{
    public class TutorialReceivedStuff : BaseRec
    {
        public PreparationDataType preparationDataType;
        public int collectId = -1;
        public int fromStep = -1;

        public TutorialReceivedStuff()
        {
        }

        public TutorialReceivedStuff(PreparationDataType preparationDataType, int collectId, int fromStep)
        {
            this.preparationDataType = preparationDataType;
            this.collectId = collectId;
            this.fromStep = fromStep;
        }
    }
}
