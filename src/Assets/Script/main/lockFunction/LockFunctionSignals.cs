using strange.extensions.signal.impl;

namespace rot.main.lockFunction
{
	// A hero locked or unlocked from its info popup
	public class ClientSendLockHeroSignal : Signal<SendLockHeroParameter> { }
}
