/*
 * Builds a request under the caller's command id that carries one UTF string, configName; it fills
 * the inherited param and then returns the base GetParams result.
 */
using Sfs2X.Entities.Data;

public class SendDownloadConfig : BaseReqModel
{
    public string configName;

    public SendDownloadConfig(CmdId cmdId, string configName) : base(cmdId)
    {
        this.configName = configName;
    }

    public override ISFSObject GetParams()
    {
        param.PutUtfString("configName", configName);
        return base.GetParams();
    }
}
