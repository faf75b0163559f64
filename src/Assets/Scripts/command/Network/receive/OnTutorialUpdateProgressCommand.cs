/*
 * Handles the tutorial progress reply by reading the step field and logging the raw packet; no
 * local data is changed here.
 */
namespace rot.command.Network.receive
{
    using Com.BeltaFen.Unity;
    using drataTo.Utils.Core;
    using Sfs2X.Entities.Data;

    public class OnTutorialUpdateProgressCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            int step = obj.GetInt("step");

            GameLog.NetworkPacketLog(CmdId.TUTORIAL_UPDATE_PROGRESS.ToString(), obj);
        }
    }
}
