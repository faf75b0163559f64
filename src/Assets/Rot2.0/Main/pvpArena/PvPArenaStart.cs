/*
 * Scene starter that, on Start, switches the game mode to PVP, dispatches arena entry and then
 * destroys its own GameObject.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main;
using drataTo.Utils.Core;

namespace rot.main
{
	public class PvPArenaStart :  MonoBehaviour
	{
		void Start ()
		{
			Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.PVP);
			Service.Get<SignalManager>().enterPvPArenaSignal.Dispatch();
			Destroy(gameObject);
		}
	}
}
