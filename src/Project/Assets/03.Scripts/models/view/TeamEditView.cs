/*
 * Declares StrangeIoC signals for editing teams, each class a separate channel with its own
 * payload type. TrapSignal is declared outside the namespace block, in the global namespace.
 */
using UnityEngine;
using rot.net.model;
using rot.net.definition;
using strange.extensions.signal.impl;
using rot.main.game;

namespace rot.main.signals
{
    public class AddHeroToTeamSignal : Signal<AddHeroToTeamParameter> { }
    public class SwapHeroInTeamSignal : Signal<SwapHeroInTeamParameter> { }
    public class CancelAddHeroToTeamSignal : Signal { }
    public class UpdateTeamSignal : Signal { }
    public class DismissHeroInArenaSignal : Signal<HeroCollectData> { }
    public class DismissHeroSignal : Signal<HeroCollectData> { }

    public class ChangeDungeonTeamIdSignal : Signal<Purpose> { }
}

public class TrapSignal : Signal<TrapData> { }
