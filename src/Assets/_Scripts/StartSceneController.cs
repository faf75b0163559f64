/*
 * Loads IntroScene additively once this object starts, keeping the current scene's objects, and
 * waits for the asynchronous load to finish.
 */
using UnityEngine;
using System.Collections;
using drataTo;
using drataTo.Config;

using drataTo.setting.control;
using drataTo.Glu.FlashCom.control;
using System.Collections.Generic;
using SmartFoxClientAPI.Data;
using drataTo.setting;
using rot.tutorial;
using System.ComponentModel;

public class StartSceneController : MonoBehaviour {
    IEnumerator Start () {

        string sceneName = "";
        sceneName = "IntroScene";

        AsyncOperation async = Application.LoadLevelAdditiveAsync (sceneName);
        yield return async;

	}

    void Update() {

    }
}
