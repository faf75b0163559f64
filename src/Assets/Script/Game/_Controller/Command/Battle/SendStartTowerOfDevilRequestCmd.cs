using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view.ToDTower;
using strange.extensions.command.impl;

namespace rot.command
{
	// The start of a tower floor asked for: a tower key is needed, and an open floor; then the server is asked.
	public class SendStartTowerOfDevilRequestCmd : Command
	{
		[Inject]
		public StartTowerOfDevilParameter parameter { get; set; }

		public override void Execute()
		{
			if (Service.Get<UserData>().GetTowerKey() <= 0)
			{
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DUNGEON_NOT_ENOUGH_KEY, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
				return;
			}
			if (!TowerOfDevilUI.IsFloorUnlocked(parameter.towerId, parameter.floorId))
			{
				return;
			}
			Service.Get<SignalManager>().sendTowerStartSignal.Dispatch(new SendTowerStart(parameter.towerId, parameter.floorId));
		}
	}
}
