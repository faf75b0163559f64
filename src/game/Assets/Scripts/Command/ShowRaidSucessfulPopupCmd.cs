/*
 * Shows the raid success popup with the injected RecUsingRaidTicket, passed unchanged to Show.
 * GetInjectName returns null rather than a string.
 */
using rot.main.view;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace rot.command
{
	public class ShowRaidSuccessfulPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public RecUsingRaidTicket rec { get; set; }
		
		public override void Execute()
		{
			var popup = GetInstance<RaidSucessfulPopup>();
			popup.Show(rec);
		}

		protected override string GetAssetPath() 
		{
			return "GUIPrefabs/Popup/RaidSuccessfulPopup";
		}

		protected override string GetInjectName() 
		{
			return null;
		}
	}
}
