/*
 * Request that ends a crusade under END_CRUSADE. It sends the battle id, a win flag, the dead
 * heroes' ids, one nested object per OpponentHeroStatus and an elapsed frame count. Each status
 * object serializes itself through its own GetParams, and the results are gathered into one
 * SFSArray.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendEndCrusade : BaseReqModel
    {
        public string battleId;
        public bool result;
        public int[] deadHeroes;
        public OpponentHeroStatus[] heroesStatus;
        public int elapsedFrames;

        public SendEndCrusade(string battleId, bool result, int[] deadHeroes, OpponentHeroStatus[] heroesStatus, int elapsedFrames) : base(CmdId.END_CRUSADE)
        {
            this.battleId = battleId;
            this.result = result;
            this.deadHeroes = deadHeroes;
            this.heroesStatus = heroesStatus;
            this.elapsedFrames = elapsedFrames;
        }

        public override ISFSObject GetParams()
        {
            param.PutUtfString("battleId", battleId);
            param.PutBool("result", result);
            param.PutIntArray("deadHeroes", deadHeroes);
            // Statuses keep their array order. An empty heroesStatus produces an empty SFSArray,
            // while a null one throws NullReferenceException when Length is read.
            ISFSArray heroesStatusArr = new SFSArray();
            for (int i = 0; i < heroesStatus.Length; i++)
            {
                heroesStatusArr.AddSFSObject(heroesStatus[i].GetParams());
            }
            param.PutSFSArray("heroesStatus", heroesStatusArr);
            param.PutInt("elapsedFrames", elapsedFrames);
            return base.GetParams();
        }
    }
}
