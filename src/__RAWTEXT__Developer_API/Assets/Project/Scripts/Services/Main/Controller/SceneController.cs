/*
 * Announces that a scene has finished loading: Start runs a coroutine that waits until the end of
 * the first frame, then dispatches the finish-change-scene signal with the inspector-set scene
 * value.
 */
using drataTo.Utils.Core;

using rot.main.datamanager;

using System.Collections;

using UnityEngine;

public class SceneController : MonoBehaviour
{
    public SceneType scene;

    void Start()
    {
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForEndOfFrame();
        Service.Get<SignalManager>().onFinishChangeSceneSignal.Dispatch(scene);
    }

    bool EnableMultiTouch()
    {
        return scene != SceneType.MAIN && scene != SceneType.MAIN_VISIT;
    }
}
