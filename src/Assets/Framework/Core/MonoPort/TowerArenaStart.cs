/*
 * When the scene starts, sets the game mode to tower, signals entry to the tower arena, then
 * destroys its own object.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class TowerArenaStart : MonoBehaviour
{
    void Start()
    {
            SignalManager signalManager = Service.Get<SignalManager>();
        signalManager.changeGameModeSignal.Dispatch(GameMode.TOWER);
        signalManager.enterTowerArenaSignal.Dispatch();
        Destroy(this.gameObject);
    }
}
