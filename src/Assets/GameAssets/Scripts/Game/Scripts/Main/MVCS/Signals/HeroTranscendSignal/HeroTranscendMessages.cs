/*
 * Declares ten StrangeIoC signal types, none adding members of its own, so the type argument of
 * each base alone decides what a dispatch must pass and what listeners receive. Three carry no
 * payload, two carry one int, and the other five each carry one value of a named type such as
 * HeroCollectData or TranscendSkillLevelUpData. A caller dispatching with the wrong argument types
 * fails to compile rather than at run time.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using logger;

namespace rot.main.signals {
    public class ShowHeroTranscendPopupSignal : Signal<HeroCollectData> {
        
    }

    public class AddTranscendMaterialSignal : Signal<int> {
        
    }

    public class RemoveTranscendMaterialSignal : Signal {
        
    }

    public class SetHeroTranscendMainMaterialSignal : Signal<int> {
        
    }

    public class ClientSendHeroTranscendSignal : Signal<ClientSendHeroTranscendParameter> {
        
    }

    public class UpdateTranscendMaterialViewSignal : Signal {
        
    }

    public class ClientOnTranscendHeroSignal : Signal<TranscendSkillLevelUpData> {

    }

    public class ShowHeroTranscendSuccessPopupSignal : Signal<ShowHeroTranscendSuccessParameter> {

    }


    public class ShowHeroTranscendHelpPopupSignal : Signal {
        
    }

    public class OnSelectSkillInfoSignal : Signal<SKillBaseInfoType> {
        
    }
}
