/*
 * On its first frame, dispatches openTeamEditorSignal from the SignalManager fetched through
 * Service.Get, then destroys its own game object so the trigger leaves nothing behind.
 */
using rot.main.datamanager;
using UnityEngine;
using drataTo.Utils.Core;


public class TeamEditorStart : MonoBehaviour
{
    private void Start()
    {
        Service.Get<SignalManager>().openTeamEditorSignal.Dispatch();

        Destroy(gameObject);
    }
}
