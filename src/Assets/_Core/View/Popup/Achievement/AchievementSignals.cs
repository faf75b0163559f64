/*
 * Declares six achievement signals, each with one payload: metric sending data, an int, a string,
 * or one of two different AchievementData types.
 */
using strange.extensions.signal.impl;
using rot.command.Network.receive;

namespace rot.main.signals
{
    public class MetricAchievementSignal : Signal<MetricAchievementSendingData> { }
    public class AchievementRewardReceivedSignal : Signal<int> { }
    /// <summary>
    /// The qualified name selects the rot.command AchievementData, a different type from the
    /// net-qualified one below.
    /// </summary>
    public class AchievementServerRespondSignal : Signal<rot.command.AchievementData> { }
    public class ShowAchievementPopupSignal : Signal<int> { }
    public class PopulateAchievementFromUserDataSignal : Signal<net.AchievementData> { }
    public class AchievementShortcutSignal : Signal<string> { }
}
