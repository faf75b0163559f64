using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace rot.main.giftbox
{
	// The gift-box event's bindings (event packages, special treasure) in MainContext
	public class GiftBoxBindingConfig
	{
		public GiftBoxBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			commandBinder.Bind<ShowEventPackagePopupSignal>().To<ShowEventPackagePopupCmd>();
			commandBinder.Bind<ShowSpecialTreasurePopupSignal>().To<ShowSpecialTreasurePopupCmd>();
			injectionBinder.Bind<OnBuyEventPackageItemSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnBuySpecialTreasurePackSuccessSignal>().ToSingleton();
			mediationBinder.Bind<SpecialTreasurePopup>().To<SpecialTreasurePopupMediator>();
		}
	}
}
