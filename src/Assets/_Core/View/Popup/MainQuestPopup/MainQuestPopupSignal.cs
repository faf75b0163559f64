using strange.extensions.signal.impl;
using rot.main.onboardingSequences;

namespace rot.main.signals
{
    public class ShowMainQuestExtensionSignal : Signal<view.ShowPopupNotifyParameter>{}

    public class ShowDialogPopupSignal : Signal<DialogInfos>{}

    public class ShowMainQuestNotiPopupSignal : Signal<view.ShowPopupNotifyParameter>{}

    public class ShowCompleteMainQuestNotiPopupSignal : Signal<view.ShowPopupNotifyParameter>{}
}
