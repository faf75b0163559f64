using drataTo.Utils.Core;
using rot.main.defense;
using strange.extensions.command.impl;

namespace rot.command.defense
{
	// A defense mode difficulty chosen: it becomes the current one and every part of the screen follows it.
	public class ChangeDefenseModeDifficultyCmd : Command
	{
		[Inject]
		public DefenseModeDifficulty difficulty { get; set; }

		[Inject]
		public OnChangeDefenseModeDifficultySignal onChangeDefenseModeDifficultySignal { get; set; }

		public override void Execute()
		{
			Service.Get<DefenseModeDataManager>().CurrentDifficulty = difficulty;
			onChangeDefenseModeDifficultySignal.Dispatch(difficulty);
		}
	}
}
