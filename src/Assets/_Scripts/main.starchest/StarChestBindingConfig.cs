using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace rot.main.starchest
{
	// The scenario star chests' bindings in MainContext
	public class StarChestBindingConfig
	{
		public StarChestBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			injectionBinder.Bind<StarChestSignal>().ToSingleton();
			commandBinder.Bind<ShowStarChestRewardPopupSignal>().To<ShowStarChestRewardPopupCmd>();
			injectionBinder.Bind<UpdateMapStarProgressSignal>().ToSingleton();
			injectionBinder.Bind<UpdateStarChestStatusSignal>().ToSingleton();
			mediationBinder.Bind<StarChestRewardPopup>().To<StarChestRewardPopupMediator>();
			mediationBinder.Bind<MapStarProgressView>().To<MapStarProgressMediator>();
		}
	}
}
