/*
 * Declares StrangeIoC signals for star chests; only the reward popup signal passes data, a
 * ScenarioStarChestInfo, while the other three pass none.
 */
using rot.net.model;
using UnityEngine;
using strange.extensions.signal.impl;

namespace rot.main.starchest
{
    public class StarChestSignal : Signal { }
    public class ShowStarChestRewardPopupSignal : Signal<ScenarioStarChestInfo> { }
    public class UpdateMapStarProgressSignal : Signal { }
    public class UpdateStarChestStatusSignal : Signal { }
}
