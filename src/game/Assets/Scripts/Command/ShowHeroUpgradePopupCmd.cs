/*
 * Opens the hero upgrade popup for the injected collect ID.
 */
using rot.command.signal;
using strange.extensions.signal.impl;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using UnityEngine;

public class ShowHeroUpgradePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int collectId { get; set; }

	public override void Execute()
	{
		var popup = GetInstance<HeroUpgradePopup>();
        // On every call the popup's local position is reset to the origin before Show runs.
        popup.transform.localPosition = Vector3.zero;
		popup.Show(collectId);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/HeroUpgradePopup";
	}

	protected override string GetInjectName() 
	{
		return "HeroUpgradePopup";
	}
}
