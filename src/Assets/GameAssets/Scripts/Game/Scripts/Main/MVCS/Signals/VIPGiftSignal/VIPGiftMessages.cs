/*
 * Declares four StrangeIoC signal types; three dispatch with no arguments, while
 * ShowVipPromotionGiftPopupSignal hands listeners one ShowPopupNotifyParameter.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ShowVIPGiftPopupSignal : Signal {
        
    }
    public class ShowVipPromotionGiftPopupSignal : Signal<ShowPopupNotifyParameter> {
        
    }
    public class ShowVIPGiftRulePopupSignal : Signal {
        
    }
    public class OnSecondVipClaimDailySuccessSignal:Signal {
        
    }
}
