using rot.main.signals;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	// Sets the engine's quality level (shadows, bloom) to the chosen graphics level: LOW..VERY_HIGH are
	// the quality levels 0..3 of the project.
	public class SetupBloomAndShadowCmd : Command
	{
		[Inject]
		public GraphicsLevel level { get; set; }

		public override void Execute()
		{
			QualitySettings.SetQualityLevel((int)level, true);
		}
	}
}
