/*
 * Declares a signal carrying one GuildBossInitHpParameter, plus that class, which holds two public
 * floats, curHp and maxHp, stored by its constructor exactly as given with no range check between
 * them.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class SetupGuildBossInitHpSignal : Signal<GuildBossInitHpParameter>
	{
	}

    public class GuildBossInitHpParameter
    {
        public float curHp;
        public float maxHp;

        public GuildBossInitHpParameter(float curHp, float maxHp)
        {
            this.curHp = curHp;
            this.maxHp = maxHp;
        }
    }
}
