/*
 * A signal that carries a List of HopscotchXSpaceData to listeners, with a constructor that does
 * nothing.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

namespace rot.main.hopscotchX {
	public class HopscotchXResetBoardDataSignal : Signal<List<HopscotchXSpaceData>> {
		public HopscotchXResetBoardDataSignal() {
		}
	}
}
