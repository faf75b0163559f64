/*
 * Records in GameStaticData that the loading scene is active and which scene it should load, then
 * switches to the "Loading" level and stops music and sound effects. Retain keeps the command
 * alive until the coroutine releases it one frame later.
 */
using System.Collections;
using strange.extensions.command.impl;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.view;
using rot.main.datamanager;
using rot.main.api;


namespace rot.command
{
    public class OpenLoadingScreenCmd : Command
    {
        [Inject]
        public string sceneName { get; set; }

        [Inject]
        public IRoutineRunner routine { get; set; }

        public override void Execute()
        {
            Service.Get<GameStaticData>().isInLoadingScene = true;
            Service.Get<GameStaticData>().loadingSceneName = sceneName;
            UnityEngine.Application.LoadLevel("Loading");
            SoundManager.Get().stopMusic();
            SoundManager.Get().StopSfx();
            Retain();
            routine.StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            yield return null;
            Release();
        }
    }
}
