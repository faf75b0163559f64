using strange.extensions.signal.impl;
using rot.net.analytics;
using rot.net.model.send;

// Quests, events, gifts, slot machine, purchases, account and tracking requests.
public class SendUpdateQuestMetricSignal : Signal<SendUpdateQuestMetric>
{
}
public class SendClaimQuestRewardSignal : Signal<int>
{
}
public class SendClaimQuestSerialRewardSignal : Signal<int>
{
}
public class SendRedeemGiftCodeSignal : Signal<string>
{
}
public class SendIapSuccessSignal : Signal<SendIapSuccess>
{
}
public class SendClaimMonthlyGemDailyRewardSignal : Signal
{
}
public class SendSlotMachineDoSpinSignal : Signal
{
}
public class SendSlotMachineResetOngoingSessionSignal : Signal
{
}
public class SendSlotMachinePeriodSignal : Signal
{
}
public class SendClaimScenarioStarChestSignal : Signal<int>
{
}
public class SendScenarioClearEventClaimRewardSignal : Signal<int>
{
}
public class SendClaimGemAccumulationEventRewardSignal : Signal<int>
{
}
public class SendExchangeReleaseNewHeroesRewardsSignal : Signal
{
}
public class SendRandomCouponSamplingSignal : Signal<SendRandomCouponSampling>
{
}
public class SendSecondVipDailyCheckInSignal : Signal<SendSecondVipDailyCheckIn>
{
}
public class SendHopscotchxRollDiceSignal : Signal<SendHopscotchxRollDice>
{
}
public class SendHopscotchResetMapSignal : Signal<SendHopscotchResetMap>
{
}
public class SendTwoOfAKindFlipCardSignal : Signal<SendTwoOfAKindFlipCard>
{
}
public class SendBindSocialAccountSignal : Signal<SendBindSocialAccount>
{
}
public class SendReadSimplifiedUserDataOutgameSignal : Signal<string>
{
}
public class SendReadSimplifiedUserDataIngameSignal : Signal<SendReadSimplifiedUserDataByYoyoToken>
{
}
public class SendTrackSignal : Signal<TrackingData>
{
}
