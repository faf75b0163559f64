/*
 * Shows a loading screen while a scene loads asynchronously, over a random background chosen from
 * the default texture plus any textures fetched from the loading-screen config. Init resets the
 * per-load state, unloads all bundles, clears the loader queue, suspends sound and starts the
 * LoadLevel coroutine. LoadLevel keeps this object alive across the level change and maps the
 * async progress onto the first 40% of the bar; AddProgress lets other code add more. Complete
 * fills the bar, clears the loading flag, dispatches the finish signal, resumes sound and destroys
 * the view. OnConnectionLost replaces that ending with an error popup that returns to sign-in, and
 * Complete does nothing while that popup is pending.
 */
using UnityEngine;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using Artemis;

namespace rot.main.view
{
	public class LoadingScreenView : strange.extensions.mediation.impl.View
	{
		public UIProgressBar progressBar;
		public UILabel label;
		public UILabel assetName;
		public UITexture bg;
		public Texture defaultTexture;
		/// <summary>
		/// Starts with defaultTexture, so LoadBg always has at least one entry; fetched textures
		/// are appended later as their callbacks arrive.
		/// </summary>
		List<Texture> images;
		/// <summary>
		/// A non-null value means a connection loss was reported during this load; Complete checks
		/// it and then does nothing.
		/// </summary>
		ErrorPopupParameter connectionLostParameter;

		float curProgress;
		/// <summary>
		/// Set by LoadLevel once the async load is done; OnConnectionLost uses it to decide between
		/// showing the popup now and deferring it.
		/// </summary>
		bool completeLoadScene = false;
		EventDelegate onCompleteLoadScene;
		void Awake ()
		{
			images = new List<Texture>();
			images.Add (defaultTexture);
			// Config textures are requested only when isFirstTimeIsInitAssets is false; otherwise
			// the default texture is the only background.
			if (!Service.Get<GameStaticData>().isFirstTimeIsInitAssets) {
				List<LoadingScreenItemData> screens = GetListScreen();
				for (int i = 0; i < screens.Count; i++) {

					// Null results are skipped. Textures that arrive after OnEnable only affect
					// later LoadBg calls.
					RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = (texture) => {
						if (texture != null) {
							images.Add (texture);
						}
					};
					Service.Get<RotTextureTools> ().GetTexture (screens [i].texturePath, onGetTextureSuccess);
				}
			}
		}

		/// <summary>
		/// Returns an empty list when the ConfigManager service is null, so Awake then requests
		/// nothing.
		/// </summary>
		List<LoadingScreenItemData> GetListScreen() {
			var configManager = Service.Get<ConfigManager> ();
			var screens = new List<LoadingScreenItemData> ();
			if (configManager != null) {
				screens = configManager.GetLoadingScreenConfig ().GetScreens();
			}
			return screens;
		}

		/// <summary>
		/// A new background is picked each time the object is enabled.
		/// </summary>
		void OnEnable() {
			LoadBg();
		}
		public void Init ()
		{
			// Clears any connection loss or deferred popup left over from an earlier load, so a
			// new load can complete normally.
			connectionLostParameter = null;
			completeLoadScene = false;
			onCompleteLoadScene = null;
			Service.Get<RotAssetLoader> ().UnLoadAllBundle ();
			Service.Get<RotAssetLoader> ().ClearQueue ();
			NGUITools.SetActive (assetName.gameObject, false);
			SoundManager.Get ().Suspend ();
			curProgress = 0;
			UpdateProgress ();
			StartCoroutine (LoadLevel ());
		}

		public void UpdateProgress() {
			progressBar.value = curProgress;
			// The cast truncates the value, so 0.457 shows as "45%".
			label.text = (int)(curProgress * 100) + "%";
		}

		public void Complete() {
			if (connectionLostParameter == null) {
				DLog.Log ("complete and enable sound");
				curProgress = 1;
				UpdateProgress ();
				Service.Get<GameStaticData> ().isInLoadingScene = false;
				Service.Get<SignalManager>().finishLoadSceneWithAllRequirementSignal.Dispatch();
				SoundManager.Get().Continue();
				// Destruction is delayed by 0.2 seconds, so the full bar is briefly visible.
				Destroy (gameObject, 0.2f);
			}
		}

		public void AddProgress(float percent) {
			curProgress += percent;
			// Clamps the value at 1, so 0.9 plus 0.3 shows as 100%, not 120%.
			if (curProgress >= 1) {
				curProgress = 1;
			}
			UpdateProgress ();
		}

		public void LoadAssetName(string info) {
			NGUITools.SetActive (assetName.gameObject, true);
			Utils.ShowText (assetName, ScriptableObjectData.textColorTools.loadingAssetInfo, info);
		}

		IEnumerator LoadLevel(){
			// Without this call the view would be destroyed by the level load it is tracking.
			DontDestroyOnLoad(gameObject);
			yield return null;
			Service.Get<SignalManager>().loadLevelAssetNameSignal.Dispatch(LocalizationText.LOAD_SCENE_NOT_REQUIRE_INTERNET);
			AsyncOperation async = Application.LoadLevelAsync (Service.Get<GameStaticData>().loadingSceneName);
			float preprogress = 0f;
			while (!async.isDone) {
				yield return null;
				// Only the change since the last frame is added, scaled by 0.4. For example,
				// progress 0 → 0.5 → 1.0 adds 0.2 and then 0.2, so the whole load adds 0.4.
				AddProgress((async.progress - preprogress) * 0.4f);
				preprogress = async.progress;	
			}
			completeLoadScene = true;
			// Runs the error popup that OnConnectionLost deferred because the load was still
			// running.
			if (onCompleteLoadScene != null) {
				onCompleteLoadScene.Execute();
			}
		}

		void LoadBg() {
			// Random.Range with int arguments excludes the upper bound, so the index stays within
			// 0 to Count-1.
			bg.mainTexture = images [UnityEngine.Random.Range (0, images.Count)];
		}

		public void OnConnectionLost(ErrorPopupParameter parameter) {
			// Runs when the error popup is answered. It clears the loading flag, resumes sound,
			// destroys this view and unpauses game time. It exits battle if an EntityWorld service
			// is present, then asks for the sign-in scene.
			EventDelegate ed = new EventDelegate (delegate() {
				Service.Get<GameStaticData>().isInLoadingScene = false;
				SoundManager.Get().Continue();
				Destroy(gameObject);
				Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
				if (Service.Get<EntityWorld>() != null) {
					Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
				}
				
				Service.Get<SignalManager>().loadSignInSceneSignal.Dispatch();
			});
			connectionLostParameter = parameter;
			connectionLostParameter.callback = ed;

			// If the scene has finished loading, the popup is shown now; otherwise it is stored
			// and shown by LoadLevel when the load ends.
			if (completeLoadScene) {
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(connectionLostParameter);
			} else {
				onCompleteLoadScene = new EventDelegate(delegate() {
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(connectionLostParameter);
			    });
			}
		}

	}

}
