using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace rot.main.releaseNewHero
{
	// The new-hero release event's bindings in MainContext
	public class ReleaseNewHeroBindingConfig
	{
		public ReleaseNewHeroBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			injectionBinder.Bind<ReleaseNewHeroSignalManager>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShowReleaseNewHeroPopupSignal>().ToSingleton();
			injectionBinder.Bind<ShowReleaseNewHeroMaterialPuchasePopupSignal>().ToSingleton();
			injectionBinder.Bind<ShowReleaseNewHeroRewardPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideReleaseNewHeroPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideReleaseNewHeroMaterialPurchasePopupSignal>().ToSingleton();
			injectionBinder.Bind<OnBuyReleaseNewHeroMaterialSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnExchangeMaterialSuccessSignal>().ToSingleton();
			commandBinder.Bind<ShowReleaseNewHeroPopupSignal>().To<ShowReleaseNewHeroPopupCmd>();
			commandBinder.Bind<ShowReleaseNewHeroMaterialPuchasePopupSignal>().To<ShowReleaseNewHeroMaterialPurchasePopupCmd>();
			commandBinder.Bind<ShowReleaseNewHeroRewardPopupSignal>().To<ShowReleaseNewHeroRewardPopupCmd>();
			mediationBinder.Bind<ReleaseNewHeroPopup>().To<ReleaseNewHeroPopupMediator>();
			mediationBinder.Bind<ReleaseNewHeroMaterialPurchasePopup>().To<ReleaseNewHeroMaterialPurchasePopupMediator>();
			mediationBinder.Bind<ReleaseNewHeroMaterialView>().To<ReleaseNewHeroMaterialMediator>();
		}
	}
}
