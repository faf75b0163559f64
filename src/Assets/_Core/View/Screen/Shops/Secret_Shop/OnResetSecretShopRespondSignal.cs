/*
 * Declares a signal that dispatches one ISFSObject to its listeners.
 */
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;

namespace rot.main.signals 
{
	public class OnResetSecretShopRespondSignal : Signal<ISFSObject> 
	{
	}
}
