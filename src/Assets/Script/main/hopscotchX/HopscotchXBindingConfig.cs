using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace rot.main.hopscotchX
{
	// The hopscotch event's bindings in MainContext
	public class HopscotchXBindingConfig
	{
		public HopscotchXBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			injectionBinder.Bind<HopscotchXSignalManager>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShowHopscotchXPopupSignal>().ToSingleton();
			injectionBinder.Bind<ShowHopscotchXRollDicePopupSignal>().ToSingleton();
			injectionBinder.Bind<HopscotchXRejectMoveSignal>().ToSingleton();
			injectionBinder.Bind<MoveAvatarSignal>().ToSingleton();
			injectionBinder.Bind<ResumeMoveAvatarSignal>().ToSingleton();
			mediationBinder.Bind<HopscotchXBoardView>().To<HopscotchXBoardMediator>();
		}
	}
}
