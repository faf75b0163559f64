/*
 * Boots the main context and, once it reports setup finished, loads the first scene additively and
 * starts the sign-in chain. Awake builds the context only when none exists yet and keeps this
 * object across scene loads. It then waits a frame before listening for FinishSetupMainContext.
 * That signal's listener loads either a debug scene or the sign-in screen, and only the sign-in
 * screen goes on to fetch the config, the server list and the terms of service.
 */
using UnityEngine;
using Artemis.Manager;
using Artemis.Interface;
using Artemis.System;
using rot.effectEditor;
using rot.main.components;
using rot.main.signals;
using rot.main.systems;
using rot.main.commands;
using rot.main.systems.timeManip;
using rot.main.components.timeManip;
using drataTo.Utils.Core;
using rot.datas;
using rot.main.Facebook;
using rot.main.Analytics;
using strange.extensions.context.impl;
using rot.main.datamanager;
using System.Collections;

namespace rot.main
{
    /// <summary>
    /// Instantiate this code to these two prefabs
    /// Three layer map and Previously saved three layer map
    /// </summary>
    public class MainBootstrap : ContextView
    {
        void Awake()
        {
            //create binder
            if (Context.firstContext == null)
            {
                // Only the first bootstrap creates the context; a later instance skips this block.
                context = new MainContext(this);
                obj = gameObject;
                DontDestroyOnLoad(gameObject);
            }
            RotCoroutiner.StartCoroutine(DelayAdd());
        }

        IEnumerator DelayAdd()
        {
            // Waits one frame before reading the injection binder.
            yield return null;
            FinishSetupMainContext signal = ((MainContext)(context as MainContext)).injectionBinder.GetInstance<FinishSetupMainContext>();
            if (signal != null)
            {
                System.Action ac = () =>
                {
                    RotCoroutiner.StartCoroutine(LoadScene());
                };
                signal.AddListener(ac);
            }
        }

        /// <summary>
        /// Load scene when everything is setup
        /// </summary>
        IEnumerator LoadScene()
        {
            string sceneName = string.Empty;
            if(Utils.IsDebugBuild())
            {
                sceneName = "EditorScene";
                if(ScriptableObjectData.devTools.overrideScene)
                {
                    sceneName = ScriptableObjectData.devTools.sceneName;
                }
            }
            else
            {
                sceneName = "SigninScreen";
            }
            // The scene loads additively, so the scene holding this object stays loaded; yielding
            // the operation waits until loading is done.
            AsyncOperation readyAsync = Application.LoadLevelAdditiveAsync(sceneName);
            yield return readyAsync;
            // A debug build whose override names SigninScreen also takes this path.
            if (sceneName == "SigninScreen")
            {
                StartSignIn();
            }
        }

        /// <summary>
        /// The sign-in screen's start: the app config, then the server list, then the terms of service; an error retries
        /// </summary>
        void StartSignIn()
        {
            SignalManager signals = Service.Get<SignalManager>();
            // Every error shows a popup whose button reruns StartSignIn, which restarts the chain
            // from the config step.
            System.Action<string> onError = (message) =>
            {
                signals.showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK, new EventDelegate(StartSignIn)));
            };
            signals.initGameConstantConfigSignal.Dispatch(() =>
            {
                Service.Get<LoginDataManager>().FetchServerList(signals.showTermOfServiceContainerSignal.Dispatch, onError);
            }, onError);
        }
    }
}
