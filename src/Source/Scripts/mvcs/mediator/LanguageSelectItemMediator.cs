/*
 * Refreshes a language select item whenever the language setting changes or a settings UI refresh
 * is requested. Both listeners are added after the base registration and removed in OnRemove,
 * which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;

namespace rot.main.mediator
{
	public class LanguageSelectItemMediator : Mediator
	{
		
		[Inject]
		public LanguageSelectItemView view { get; set; }
		
		[Inject]
		public OnChangeLaguageSettingSignal updateSignal { get; set; }
		
		[Inject]
		public OnRefreshLanguageSettingUISignal refreshSignal { get; set; }

		
		public override void OnRegister()
		{
			base.OnRegister();
			updateSignal.AddListener(view.Refresh);
			refreshSignal.AddListener(view.Refresh);
		}
		
		public override void OnRemove()
		{
			base.OnRemove();
			updateSignal.RemoveListener(view.Refresh);
			refreshSignal.RemoveListener(view.Refresh);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
