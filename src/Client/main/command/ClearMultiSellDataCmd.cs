using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// Multi-sell cancelled: nothing stays picked.
public class ClearMultiSellDataCmd : Command
{
	public override void Execute()
	{
		Service.Get<MultiSellData>().ClearSellList();
		Service.Get<GameStaticData>().SetCurViewState(ViewState.NONE);
	}
}
