/*
 * On its first frame, switches the game mode to crusade, signals entry into a crusade battle, then
 * destroys its own GameObject.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
public class OnCrusadeBattleStart : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.CRUSADE);
        Service.Get<SignalManager>().enterCrusadeBattleSignal.Dispatch();
        Destroy(this.gameObject);
    }
}
