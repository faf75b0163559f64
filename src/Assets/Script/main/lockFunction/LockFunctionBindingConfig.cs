using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace rot.main.lockFunction
{
	// The hero-lock feature's bindings in MainContext
	public class LockFunctionBindingConfig
	{
		public LockFunctionBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			injectionBinder.Bind<LockFunctionSignalManager>().ToSingleton().CrossContext();
			commandBinder.Bind<ClientSendLockHeroSignal>().To<ClientSendLockHeroCmd>();
			mediationBinder.Bind<ButtonLockHeroesView>().To<ButtonLockHeroesMediator>();
		}
	}
}
