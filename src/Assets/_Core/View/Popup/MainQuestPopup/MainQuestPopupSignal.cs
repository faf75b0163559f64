/*
 * Declares four StrangeIoC signals: three dispatch a ShowPopupNotifyParameter, while the dialog
 * signal dispatches DialogInfos from the onboarding-sequences namespace.
 */
using strange.extensions.signal.impl;
using rot.main.onboardingSequences;

namespace rot.main.signals
{
    public class ShowMainQuestExtensionSignal : Signal<ShowPopupNotifyParameter>{}

    public class ShowDialogPopupSignal : Signal<DialogInfos>{}

    public class ShowMainQuestNotiPopupSignal : Signal<ShowPopupNotifyParameter>{}

    public class ShowCompleteMainQuestNotiPopupSignal : Signal<ShowPopupNotifyParameter>{}
}
