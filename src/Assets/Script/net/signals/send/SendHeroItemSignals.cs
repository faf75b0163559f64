using strange.extensions.signal.impl;
using rot.net.model.send;

// Hero, equipment, scroll and socket-gem requests: each carries what its Send…Command (bound in MainContext) injects.
public class SendHeroRankUpSignal : Signal<int>
{
}
public class SendDisassembleHeroSignal : Signal<int>
{
}
public class SendLockHeroSignal : Signal<SendLockHero>
{
}
public class SendUnlockHeroSignal : Signal<SendUnlockHero>
{
}
public class SendEnhanceHeroSkillSignal : Signal<SendEnhanceHeroSkill>
{
}
public class SendScrollSummoningSignal : Signal<int>
{
}
public class SendSellScrollSignal : Signal<SendSellScroll>
{
}
public class SendEquipmentEnhanceSignal : Signal<int, int[]>
{
}
public class SendEquipmentRankUpSignal : Signal<int>
{
}
public class SendInsertSocketGemToEquipmentSignal : Signal<SendInsertSocketGemToEquipment>
{
}
public class SendRemoveSocketGemFromEquipmentSignal : Signal<SendRemoveSocketGemFromEquipment>
{
}
public class SendSellSocketGemSignal : Signal<SendSellSocketGem>
{
}
public class SendFuseSocketGemSignal : Signal<SendFuseSocketGem>
{
}
public class SendReplaceSocketGemSignal : Signal<SendReplaceSocketGem>
{
}
