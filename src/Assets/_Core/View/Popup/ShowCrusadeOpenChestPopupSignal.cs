/*
 * Declares a signal that dispatches a list of CrusadeRewardData to its listeners.
 */
using strange.extensions.signal.impl;
using rot.main.view;
using System.Collections.Generic;

namespace rot.main.signals 
{
	public class ShowCrusadeOpenChestPopupSignal : Signal<List<CrusadeRewardData>> 
	{
	}
}
