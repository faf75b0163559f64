using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// The enhance bar finished its run: the materials were used up, so the enhance views show the equipment anew.
public class OnEnhanceProgressDoneCmd : Command
{
	[Inject]
	public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal { get; set; }

	[Inject]
	public UpdateEnhanceExpViewSignal updateEnhanceExpViewSignal { get; set; }

	[Inject]
	public UpdateEnhanceGoldViewSignal updateEnhanceGoldViewSignal { get; set; }

	public override void Execute()
	{
		Service.Get<EquipmentDataManager>().ResetEnhanceMaterial();
		updateEnhanceMaterialViewSignal.Dispatch();
		updateEnhanceExpViewSignal.Dispatch();
		updateEnhanceGoldViewSignal.Dispatch();
		Service.Get<SignalManager>().updateEnhanceViewSignal.Dispatch();
	}
}
