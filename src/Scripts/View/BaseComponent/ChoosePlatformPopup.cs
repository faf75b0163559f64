/*
 * Popup listing the login platforms; Show activates it, and it opts out of automatic atlas
 * initialisation.
 */
using rot.main.signals;
using UnityEngine;

public class ChoosePlatformPopup : BasePopup
{
	public void Show () {
		NGUITools.SetActiveSelf (gameObject, true);
	}

	protected override bool AutoInitAtlas ()
	{
		return false;
	}
}
