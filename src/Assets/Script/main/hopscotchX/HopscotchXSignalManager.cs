using drataTo.Utils.Core;

namespace rot.main.hopscotchX
{
	// The hopscotch event's signals, for the code that reaches them through Service
	public class HopscotchXSignalManager
	{
		[Inject]
		public ShowHopscotchXRollDicePopupSignal showHopscotchXRollDicePopupSignal { get; set; }
		[Inject]
		public HopscotchXRejectMoveSignal hopscotchXRejectMoveSignal { get; set; }

		public void Initialization()
		{
			Service.Set(this);
		}
	}
}
