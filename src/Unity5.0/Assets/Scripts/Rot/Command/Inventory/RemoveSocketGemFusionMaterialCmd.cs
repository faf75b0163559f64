using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

// A gem dropped from the material of the fusion; the fusion popup shows the materials again.
public class RemoveSocketGemFusionMaterialCmd : Command
{
	[Inject]
	public int gemCollectId { get; set; }

	[Inject]
	public UpdateSocketGemFusionMaterialSignal updateSocketGemFusionMaterialSignal { get; set; }

	public override void Execute()
	{
		SocketGemDataManager manager = Service.Get<SocketGemDataManager>();
		manager.RemoveFusionMaterial(gemCollectId);
		updateSocketGemFusionMaterialSignal.Dispatch(manager.GetFusionMaterials());
	}
}
