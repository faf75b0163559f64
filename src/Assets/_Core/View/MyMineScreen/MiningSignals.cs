using strange.extensions.signal.impl;

// Offline mode (mines and gold caves)
public class ShowOfflineModePopupSignal : Signal { }
public class ShowOfflineModeRulePopupSignal : Signal { }
public class ShowOfflineModeLogPopupSignal : Signal { }
public class UpdateOfflineModeLogSignal : Signal { }
public class ShowMyMineProgressPopupSignal : Signal { }
public class UpdateMyMineViewSignal : Signal { }
public class MineProducedUpdateSignal : Signal { }
// the mine chosen
public class ShowMineSelectModeSignal : Signal<int> { }
public class HideMineSelectModeSignal : Signal { }
// { mine id, mode }
public class AddNewGoldCaveSignal : Signal<int[]> { }
public class AddNewGoldCavePlunderSignal : Signal { }
// the cave id
public class UpdateCaveArrowAndTittleSignal : Signal<int> { }
public class StartCaveBattleSignal : Signal<rot.main.parameter.StartPvPParameter> { }
// won
public class FinishCaveBattleSignal : Signal<bool> { }
public class ShowMiningClaimRewardPopupSignal : Signal<UserSyncGoldParameter, UserSyncGemParameter> { }
// keys received from the defense records read, what to do when the popup closes
public class ShowReadOMRecordResultPopupSignal : Signal<int, EventDelegate> { }
