/*
 * Abstract base that gives response commands the injected server parameter object, connector and
 * packet processing.
 */
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public abstract class ExtensionResponseBaseCommand : Command
{
    protected ExtensionResponseBaseCommand()
    {
    }

    [Inject]
    public ISFSObject param { get; set; }

    [Inject]
    public ROTConnector rotConnector { get; set; }

    [Inject]
    public NetworkPackageProcessing packageProcessing { get; set; }
}
