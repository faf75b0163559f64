/*
 * Requests a new plunder target: if the mining-arena cave is a GoldCavePlunder with an attack
 * already started, it first dispatches the mine end-attack signal with false, then always
 * dispatches the search-target-mine signal.
 */
using rot;
using rot.dataManager.offlineMode;
using rot.main.datamanager;

public class AddNewGoldCavePlunderCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public SendSearchTargetMineSignal sendSearchTargetMineSignal { set; get; }

    public override void Execute()
    {
        ICave iCave = drataTo.Utils.Core.Service.Get<OfflineModeDataManager>().GetCaveInfo(Purpose.MINING_ARENA);
        if (iCave is GoldCavePlunder)
        {
            GoldCavePlunder goldCavePlunder = iCave as GoldCavePlunder;
            if (goldCavePlunder.isStartAttack)
            {
                drataTo.Utils.Core.Service.Get<SignalManager>().sendMineEndAttackSignal.Dispatch(false);
            }
        }

        sendSearchTargetMineSignal.Dispatch();
    }
}
