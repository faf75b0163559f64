/*
 * Signal whose listeners receive one StartPvPParameter object on dispatch.
 */
using rot.main.parameter;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class StartCrusadeBattleSignal : Signal<StartPvPParameter>
    {}
}
