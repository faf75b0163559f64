using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

// A gem picked as material of the fusion; the fusion popup shows the materials again.
public class AddSocketGemFusionMaterialCmd : Command
{
	[Inject]
	public int gemCollectId { get; set; }

	[Inject]
	public UpdateSocketGemFusionMaterialSignal updateSocketGemFusionMaterialSignal { get; set; }

	public override void Execute()
	{
		SocketGemDataManager manager = Service.Get<SocketGemDataManager>();
		manager.AddFusionMaterial(gemCollectId);
		updateSocketGemFusionMaterialSignal.Dispatch(manager.GetFusionMaterials());
	}
}
