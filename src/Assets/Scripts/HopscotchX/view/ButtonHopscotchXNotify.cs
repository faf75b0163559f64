/*
 * Shows the notify badge on a button while the HopscotchX data manager reports more than zero
 * remaining chances.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.view;
using Logger.Scripts;

namespace rot.main.hopscotchX
{
	public class ButtonHopscotchXNotify : ButtonNotify {

		protected override bool IsNotify ()
		{
			int remainChances = Service.Get<HopscotchXDataManager>().RemainChances();
			return remainChances > 0;
		}
	}
}
