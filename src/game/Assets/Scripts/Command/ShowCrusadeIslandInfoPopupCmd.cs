/*
 * Shows the crusade island info popup for the injected island ID. It also passes the injected flag
 * saying whether that island is the current one. Both values are set by injection before Execute
 * runs.
 */
using strange.extensions.command.impl;

namespace rot.command
{
	public class ShowCrusadeIslandInfoPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public int islandID { get; set; }

		[Inject]
		public bool isCurrent { get; set; }

		public override void Execute()
		{
			var popup = GetInstance<CrusadeIslandInfoPopup>();
			popup.Show(islandID, isCurrent);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/CrusadeIslandInfoPopup";
		}

		protected override string GetInjectName()
		{
			return "CrusadeIslandInfoPopup";
		}
	}
}
