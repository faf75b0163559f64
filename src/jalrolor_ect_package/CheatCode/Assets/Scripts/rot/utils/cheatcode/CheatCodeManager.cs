using drataTo.Utils.Core;

namespace rot.utils.cheatcode
{
	// Holds the game's cheat codes (ICheatCode); made at start-up and found through Service.
	public class CheatCodeManager
	{
		public CheatCodeManager()
		{
			Service.Set<CheatCodeManager>(this);
		}
	}
}
