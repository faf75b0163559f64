using UnityEngine;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main
{
	// The CaveBattleArena scene's start object: a mine's attack (cave battle) starts when the scene is loaded.
	public class CaveBattleArenaStart : MonoBehaviour
	{
		void Start ()
		{
			Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.OFFLINEMODE);
			Service.Get<SignalManager>().enterCaveBattleArenaSignal.Dispatch();
			Destroy(gameObject);
		}
	}
}
