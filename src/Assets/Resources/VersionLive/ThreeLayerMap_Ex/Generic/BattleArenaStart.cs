using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main
{
	// The BattleArena scene's start object: a scenario battle (normal or elite) starts when the scene is loaded.
	public class BattleArenaStart : MonoBehaviour
	{
		private void Start()
		{
			Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.DUNGEON);
			Service.Get<SignalManager>().startBattleArenaSignal.Dispatch();
			Destroy(gameObject);
		}
	}
}
