/*
 * Shows the crusade chest-opening popup and hands the injected list of reward data straight to its
 * Show. The overrides give the base class the prefab path and inject name.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;

namespace rot.command
{
	public class ShowCrusadeOpenChestPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public List<CrusadeRewardData> rewards { get; set; }

		public override void Execute()
		{
			var popup = GetInstance<CrusadeOpenChestPopup>();
			popup.Show(rewards);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/CrusadeOpenChestPopup";
		}

		protected override string GetInjectName()
		{
			return "CrusadeOpenChestPopup";
		}
	}
}
