using rot.main.signals;
using strange.extensions.command.impl;

namespace rot.command
{
	// Switches the text language (the column Localization reads; Localization keeps the choice) and has
	// the cached texts (LocalizationText) and the screens that show language-dependent text refresh.
	public class ChangeLanguageSettingCmd : Command
	{
		[Inject]
		public string language { get; set; }

		[Inject]
		public OnChangeLaguageSettingSignal onChangeLaguageSettingSignal { get; set; }

		public override void Execute()
		{
			if (string.IsNullOrEmpty(language) || language == Localization.language)
			{
				return;
			}
			Localization.language = language;
			LocalizationText.Update();
			onChangeLaguageSettingSignal.Dispatch();
		}
	}
}
