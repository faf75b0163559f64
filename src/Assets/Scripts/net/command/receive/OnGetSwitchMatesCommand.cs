/*
 * Builds SwitchMate entries from the reply's switchMates array and stores them in
 * SwitchMateDataManager. It then fires onUpdateSwitchMateSignal so listeners can read the stored
 * list. The raw packet is logged last, after the list is applied.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.signals;
using System.Collections.Generic;

public class OnGetSwitchMatesCommand: strange.extensions.command.impl.Command
{
    [Inject]
    public ISFSObject obj { get; set; }

    [Inject]
    public OnUpdateSwitchMateSignal onUpdateSwitchMateSignal { get; set; }

    /// <summary>
    /// Filled by ExtractData and passed to the manager's SetListMates.
    /// </summary>
    private List<SwitchMate> switchMates = new List<SwitchMate>();

    public override void Execute ()
    {
        ExtractData();
        Service.Get<SwitchMateDataManager>().SetListMates(switchMates);
        onUpdateSwitchMateSignal.Dispatch();

        GameLog.NetworkPacketLog("Get Switch Mate", obj);
    }
    
    private void ExtractData()
    {
        ISFSArray switchMateArray = obj.GetSFSArray("switchMates");
        for (int i = 0; i < switchMateArray.Count; i++)
        {
            // Each element is cast to ISFSObject, so a non-object entry throws
            // InvalidCastException before anything is stored.
            ISFSObject switchMateObj = (ISFSObject)switchMateArray.GetElementAt(i);
            SwitchMate switchMate = new SwitchMate();
            switchMate.configHeroId = switchMateObj.GetInt("configHeroId");
            switchMate.heroLevel = switchMateObj.GetInt("heroLevel");
            switchMate.heroUpgradeLevel = switchMateObj.GetInt("heroUpgradeLevel");
            // lastUse is read as a long, while the level fields are ints and the mate id and name
            // are UTF strings.
            switchMate.lastUse = switchMateObj.GetLong("lastUse");
            switchMate.mateId = switchMateObj.GetUtfString("mateId");
            switchMate.mateName = switchMateObj.GetUtfString("mateName");

            switchMates.Add(switchMate);
        }
    }
}
