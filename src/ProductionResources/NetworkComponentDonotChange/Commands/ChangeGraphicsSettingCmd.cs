using rot.main.signals;
using strange.extensions.command.impl;

namespace rot.command
{
	// Makes a graphics level the current one: saved for the screens that read it ("graphicsSetting") and
	// handed to the bloom and shadow set-up.
	public class ChangeGraphicsSettingCmd : Command
	{
		[Inject]
		public GraphicsLevel level { get; set; }

		[Inject]
		public SetupBloomAndShadow setupBloomAndShadow { get; set; }

		public override void Execute()
		{
			PlayerPrefsX.SetInt("graphicsSetting", (int)level);
			PlayerPrefsX.SetInt("cacheGraphicsSetting", (int)level);
			setupBloomAndShadow.Dispatch(level);
		}
	}
}
