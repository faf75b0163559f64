using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

namespace rot.command
{
	// Applies the settings the player saved in the Settings popup: the graphics level (a level picked there
	// takes effect from the next start), sound and music mute, the power saver. Runs in the StartSignal
	// sequence and again once the downloaded config is in, whose defaults then apply.
	public class InitSettingCmd : Command
	{
		[Inject]
		public ChangeGraphicsSettingSignal changeGraphicsSettingSignal { get; set; }

		[Inject]
		public SetSystemSleepSignal setSystemSleepSignal { get; set; }

		[Inject]
		public SetNeverSleepSignal setNeverSleepSignal { get; set; }

		public override void Execute()
		{
			ConfigManager configManager = Service.Get<ConfigManager>();
			ConstantConfig constant = configManager != null ? configManager.GetConstantConfig() : null;
			int defaultGraphics = constant != null ? constant.defaultGraphicQuality : (int)GraphicsLevel.HIGH;
			bool defaultPowerSaver = constant != null && constant.defaultEnablePowerSaver;

			int graphics = PlayerPrefsX.GetInt("cacheGraphicsSetting", PlayerPrefsX.GetInt("graphicsSetting", defaultGraphics));
			changeGraphicsSettingSignal.Dispatch((GraphicsLevel)graphics);

			SoundManager.Get().MuteSound(PlayerPrefsX.GetBool("muteSound", false));
			SoundManager.Get().MuteMusic(PlayerPrefsX.GetBool("muteMusic", false));

			if (PlayerPrefsX.GetBool("enablePowerSaver", defaultPowerSaver))
			{
				setSystemSleepSignal.Dispatch();
			}
			else
			{
				setNeverSleepSignal.Dispatch();
			}
		}
	}
}
