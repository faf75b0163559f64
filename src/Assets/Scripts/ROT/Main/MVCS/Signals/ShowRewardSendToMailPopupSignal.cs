/*
 * A StrangeIoC signal carrying one RewardSendToMailParameter from rot.main.mail.web.
 */
using rot.main.mail.web;
using strange.extensions.signal.impl;

namespace rot.main.signals {
    public class ShowRewardSendToMailPopupSignal : Signal<RewardSendToMailParameter> {
        
    }
}
