/*
 * Builds the hero selection scene: Init loads each configured leader hero model into its slot and
 * loads the map, and CheckFinishLoad wires lighting and planar shadows once every model and the
 * map have arrived, in whatever order the callbacks complete. Clicking a hero model dispatches a
 * zoom-in signal. CameraZoomIn and SelectHeroDragEnd then move the camera, hide the title, lock
 * model clicks, and play the hero's victory animation and voice, while CameraZoomOut brings back
 * the title, the colliders and the wide camera.
 */
using System.Collections;
using System.Collections.Generic;
using drataTo.Assets;
using rot.main.data;
using rot.main.datamanager;
using rot.utils;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SelectHeroSceneView : View
{
	public SelectHeroSceneCamera cameraView;
	public ShadowPlanarPostFx shadowPlanar;
	private ChangeLightSettings changeLightSettings;
	private LightControl lightControl;
	public SelectHeroInfoPanel info;
	public GameObject[] modelParents;
	public UIPlayTween playTween;
	public GameObject mapRoot;
	private bool mapHasLoaded;
	private GameObject map;
	/// <summary>
	/// One voice per slot, so slot indexes reaching PlayAnimationVictory must be 0 to 3.
	/// </summary>
	UISfx[] voices = new UISfx[]{ UISfx.SELECT_HERO_VOICE_1, UISfx.SELECT_HERO_VOICE_2, UISfx.SELECT_HERO_VOICE_3, UISfx.SELECT_HERO_VOICE_4};
	string DEFAULT_PATH = "Materials/Ingame/Character/Mat_hero";
	string SELECT_PATH = "Materials/Ingame/Character/Mat_boss";
	/// <summary>
	/// Set per slot by the load callbacks; CheckFinishLoad needs all four true, so it waits for
	/// four heroes as well as the map.
	/// </summary>
	private bool[] heroHasLoaded = new bool[4];

	void Awake ()
	{
		Service.Get<SignalManager>().changeGraphicsSettingSignal.Dispatch(Service.Get<ConfigManager>().GetConstantConfig().GetTutorialDefaultGraphicsQuality());
		for (int i = 0; i < modelParents.Length; i++)
		{
			SelectHeroTrigger tg = modelParents[i].GetComponent<SelectHeroTrigger>();
			tg.OnClickEvent += SelectHero;
		}
		Service.Get<SignalManager>().saveLoginDataSignal.Dispatch();
	}

	protected override void Start ()
	{
		base.Start();
	}

	public void Init ()
	{
		SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.GetMusicPath(MusicScene.MAIN));
		for (int i = 0; i < modelParents.Length; i++)
		{
			var arr = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade.ToArray();
			// Copied per iteration so each load callback gets its own slot; the for loop variable
			// itself is shared by every closure.
			int index = i;
			if (i < arr.Length)
			{
				var data = new HeroData(arr[index], 1, 0);
				drataTo.Assets.AssetSuccessDelegate successDelegate = delegate(object x, object y)
				{
					LoadModel(x, index);
					heroHasLoaded[index] = true;
					CheckFinishLoad();
				};
				
				UniversalAssetLoader.Instance.LoadGameObject(data, successDelegate, null);
				
				
				// Slots are shown only while this view is active; slots beyond the configured hero
				// list are hidden instead.
				if(NGUITools.GetActive(gameObject))
				{
					modelParents[index].SetActive(true);
				}
			}
			else
			{
				modelParents[index].SetActive(false);
			}
		}
		
		LoadMap();
	}
	
	private void LoadMap()
	{
		string MAP_PATH_1 = "MapModels/Map3/Prefabs/combined/map_selection_2";
		var data = Utils.GetMapModelAssetData(MAP_PATH_1);
		
		drataTo.Assets.AssetSuccessDelegate successDelegate = delegate(object asset, object cookie) 
		{
			map = NGUITools.AddChild(mapRoot, asset as GameObject);
			mapHasLoaded = true;
			
			lightControl = map.GetComponentInChildren<LightControl>();
			changeLightSettings = map.GetComponent<ChangeLightSettings>();
			changeLightSettings.ChangeLightMap();
			
			StaticBatchingUtility.Combine(map);
			CheckFinishLoad();
		};
		
		drataTo.Assets.AssetFailureDelegate failedDelegate = delegate(object cookie) 
		{
		};
		RotAssetRequest request = new RotAssetRequest(data.assetName, data.bundleName, successDelegate, failedDelegate, RotAssetType.GameObject);
		Service.Get<RotAssetLoader>().Load(request);
	}
	
	
	private void LoadModel (object characterObject, int index)
	{
		
		Vector3 currentScale = (characterObject as GameObject).transform.localScale;
		GameObject instantiateModel = NGUITools.AddChild(modelParents[index], characterObject as GameObject);
		instantiateModel.transform.Rotate(new Vector3(0, 0, 0), 180);
		// Uniform scale taken from the prefab's x scale: 1 becomes about 0.182.
		instantiateModel.transform.localScale = new Vector3(currentScale.x/5.5f, currentScale.x/5.5f, currentScale.x/5.5f);
		
		// A fresh copy of the default hero material gets the texture from the renderer's current
		// material, so each model keeps its own texture under the shared material settings.
		Material material = new Material(Resources.Load(DEFAULT_PATH) as Material);
		SkinnedMeshRenderer rend = rot.utils.Tools.FindSkinnedMeshInAllChild(instantiateModel.transform);
		material.SetTexture("_basetexture", rend.material.GetTexture("_basetexture"));
		rend.material = material;
		rend.useLightProbes = true;

		// Coroutines need an active object, so Idle starts only when this view is active.
		if (NGUITools.GetActive(gameObject))
		{
			StartCoroutine(PlayAnim(instantiateModel, "Idle"));
		}
	}

	IEnumerator PlayAnim (GameObject character, string animation, float time = 0)
	{
		// A zero delay waits one frame before playing; Victory then waits until the clip stops and
		// falls back to Idle.
		if (time == 0)
		{
			yield return null;
		}
		else
		{
			yield return new WaitForSeconds(time);
		}

		character.animation.Play(animation);
		if (animation == "Victory")
		{
			while (character.animation.isPlaying)
			{
				yield return null;
			}

			character.animation.Play("Idle");
		}
	}

	public void SelectHero (int index)
	{
		Service.Get<SignalManager>().selectHeroZoomIn.Dispatch(index);
	}

	void HideTittle ()
	{
		playTween.tweenGroup = 1;
		playTween.Play(true);

	}

	public void CameraZoomIn (int index)
	{
		cameraView.ZoomIn(index);
		SelectHeroDragEnd(index);
	}

	public void SelectHeroDragEnd (int index)
	{
		// Model colliders are disabled so other heroes can't be clicked while zoomed;
		// CameraZoomOut re-enables them.
		HideTittle();
		EnableCollider(false);
		if (ScriptableObjectData.devTools.enableSelectHeroPanel)
		{
			info.Show(index);
		}

		SelectHeroEffect(index);
		PlayAnimationVictory(index);
	}

	private void PlayAnimationVictory (int index)
	{
		Transform p = modelParents[index].transform;
		for (int i = 0; i < p.childCount; i++)
		{
			GameObject child = p.GetChild(i).gameObject;
			// Uses the first child with an Animation anywhere below it, starting Victory after 0.5
			// s along with the slot's voice.
			if (child.GetComponentsInChildren<Animation>(true).Length > 0 )
			{
				StartCoroutine(PlayAnim(child, "Victory", .5f));
				StartCoroutine(DelayPlayVoice(voices[index]));
				break;
			}
		}
	}

	IEnumerator DelayPlayVoice (UISfx sf)
	{
		// Voices are stopped both now and after the 0.5 s wait, so one started by an overlapping
		// call in between is also cut before this one plays.
		for (int i = 0; i < voices.Length; i++)
		{
			SoundManager.Get().StopSfx(voices[i]);
		}
		yield return new WaitForSeconds(.5f);
		for (int i = 0; i < voices.Length; i++)
		{
			SoundManager.Get().StopSfx(voices[i]);
		}
		SoundManager.Get().PlaySfx(sf, false , false);
	}

	public void CameraZoomOut ()
	{
		EnableCollider(true);
		playTween.Play(false);
		cameraView.ZoomOut();
	}

	private void EnableCollider (bool active)
	{
		for (int i = 0; i < modelParents.Length; i++)
		{
			modelParents[i].GetComponentInChildren<BoxCollider>().enabled = active;
		}
	}
	
	void SelectHeroEffect (int index = -1)
	{
	}
	
	private void CheckFinishLoad()
	{
		bool heroLoadFinish = true;
		for (int i = 0; i < heroHasLoaded.Length; i++)
		{
			if (!heroHasLoaded[i])
			{
				heroLoadFinish = false;
				break;
			}
		}
		
		if (heroLoadFinish && mapHasLoaded)
		{
			// Gives the light control the first skinned mesh of each slot and points planar
			// shadows at a light chosen from the map's lights.
			SkinnedMeshRenderer[] renderers = new SkinnedMeshRenderer[4];
			for (int i = 0; i < modelParents.Length; i++)
			{
				renderers[i] = modelParents[i].GetComponentInChildren<SkinnedMeshRenderer>();
			}
			
			lightControl.skins = renderers;
			lightControl.cacheAddScale = 1;
			
			Light[] lightsMap = map.GetComponentsInChildren<Light>();
			shadowPlanar.SetLight(ShadowPlanarPostFx.GetLight(lightsMap));
		}
		
	}
}
