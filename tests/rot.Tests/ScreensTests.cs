using drataTo.Utils.Core;
using rot.command;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class ScreensTests
	{
		[Fact]
		public void GiftCodeErrorPopupOpensFromItsSignalAndClosesFromItsButton()
		{
			Engine.Reset();
			Service.Set(new GameStaticData());
			new PopupManager();
			var injectionBinder = new InjectionBinder();
			var commandBinder = new SignalCommandBinder(injectionBinder);
			commandBinder.Bind<ShowGiftCodeErrorPopupSignal>().To<ShowGiftCodeErrorPopupCmd>();

			injectionBinder.GetInstance<ShowGiftCodeErrorPopupSignal>().Dispatch("Code expired");
			var popup = injectionBinder.GetInstance<GiftCodeErrorPopup>("GiftCodeErrorPopup");
			Assert.Equal("Code expired", popup.lb_text.text);
			Assert.Same(popup, PopupManager.Instance.Top);

			UICamera.Click(popup.closeBtn);
			Assert.False(popup.gameObject.activeSelf);
			Assert.False(PopupManager.Instance.IsShown(popup));
		}
	}
}
