using strange.extensions.signal.impl;
using rot.net.model.send;

// Requests of the guild screens: each carries what its Send…Command (bound in MainContext) injects and hands to ROTConnector.
public class SendGuildCreateSignal : Signal<SendGuildCreate>
{
}
public class SendGuildNameCheckSignal : Signal<string>
{
}
public class SendGuildSuggestSignal : Signal<SendGuildSuggest>
{
}
public class SendGuildSearchSignal : Signal<string>
{
}
public class SendJoinGuildSignal : Signal<int>
{
}
public class SendGuildSendJoiningRequestSignal : Signal<int>
{
}
public class SendCancelGuildJoiningSignal : Signal<string>
{
}
public class SendRespondGuildJoiningSignal : Signal<string, bool>
{
}
public class SendEditGuildInfoSignal : Signal<SendEditGuildInfo>
{
}
public class SendDisbandGuildSignal : Signal<SendDisbandGuild>
{
}
public class SendPromoteGuildMemberSignal : Signal<SendPromoteGuildMember>
{
}
public class SendKickGuildMemberSignal : Signal<string>
{
}
public class SendDonateGuildCoinSignal : Signal<int>
{
}
public class SendLevelGuildUpSignal : Signal<SendLevelGuildUp>
{
}
public class SendWriteGuildNoticeSignal : Signal<SendWriteGuildNotice>
{
}
public class SendGetGuildMembersDataSignal : Signal<SendGetGuildMembersData>
{
}
public class SendLeaveGuildSignal : Signal<SendLeaveGuild>
{
}
public class SendCheckInGuildSignal : Signal<SendCheckInGuild>
{
}
public class SendStartScenarioGuildBattleSignal : Signal<SendStartScenarioGuildBattle>
{
}
public class SendEndScenarioGuildBattleSignal : Signal<SendEndScenarioGuildBattle>
{
}
public class SendResetScenarioGuildWorldSignal : Signal<int>
{
}
public class SendRegisterHeroForHireSignal : Signal<int>
{
}
public class SendCallHeroBackSignal : Signal<string>
{
}
