using strange.extensions.signal.impl;
using rot.net.model.send;

// Requests of the battle modes (crusade, daily boss, defense mode, second arena, mines, formations).
public class SendStartCrusadeSignal : Signal<int>
{
}
public class SendEndCrusadeSignal : Signal<SendEndCrusade>
{
}
public class SendOpenCrusadeTreasureSignal : Signal<int>
{
}
public class SendResetCrusadeSignal : Signal
{
}
public class SendDailyBossStartBattleSignal : Signal<SendDailyBossStartBattle>
{
}
public class SendDailyBossEndBattleSignal : Signal<SendDailyBossEndBattle>
{
}
public class SendDailyBossReviveSignal : Signal<SendDailyBossRevive>
{
}
public class SendDefenseModeStartBattleSignal : Signal<SendDefenseModeStartBattle>
{
}
public class SendDefenseModeEndBattleSignal : Signal<SendDefenseModeEndBattle>
{
}
public class SendDefenseModeKillMonsterSignal : Signal<SendDefenseModeKillMonster>
{
}
public class SendDefenseModeUseSkillSignal : Signal<SendDefenseModeUseSkill>
{
}
public class SendStartSecondArenaBattleSignal : Signal
{
}
public class SendEndSecondArenaBattleSignal : Signal<string, bool>
{
}
public class SendClaimSecondArenaEndSeasonRewardSignal : Signal
{
}
public class SendCheckOutSecondArenaLeaderBoardSignal : Signal<SeasonId>
{
}
public class SendReadNewSeasonRankDownGradeNotificationSignal : Signal<SendReadNewSeasonRankDownGradeNotification>
{
}
public class SendPvpEnhanceFormationSignal : Signal<int>
{
}
public class SendCaveBattleStartSuccessSgnal : Signal
{
}
