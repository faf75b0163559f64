/*
 * Shows the team's hero models and info labels on the main screen. Init runs from Awake and fills
 * one slot per modelParents entry: each member's model loads asynchronously through
 * UniversalAssetLoader, and LoadModel parents it under the matching slot, gives it a fresh preview
 * material and plays Idle once a frame has passed. onEnable plays the main music unless the
 * first-time asset flag is set, calls DisableHeroModel on GameStaticData, then reactivates the
 * background and the occupied slots. Subclasses supply the team data manager, and holding G
 * requests the default theme texture for mainRenderer.
 */
using UnityEngine;
using System.Collections;
using rot.datamanager;
using rot.config;
using rot.net;
using rot.utils;
using drataTo.Assets;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public abstract class AbsMainScreenView : BasePopup
	{
		public GameObject[] modelParents;
		public GameObject[] heroInfoDisplayers;
		public GameObject bg;
		public MeshRenderer mainRenderer;
		
		/// <summary>
		/// Both Init and EnableBgAndModel read the team from here, and Init indexes
		/// heroInfoDisplayers with every modelParents index, so heroInfoDisplayers needs at least
		/// as many entries.
		/// </summary>
		public abstract DungeonTeamDataManager GetDungeonTeamDataManager();
		
		protected override void Awake()
		{
			base.Awake();
			Init();
		}
		
		protected override void onEnable()
		{
			base.onEnable();
			if (!Service.Get<GameStaticData>().isFirstTimeIsInitAssets) 
			{
				SoundManager.Get().playMusic(MusicScene.MAIN);
			}
			
			Service.Get<GameStaticData>().DisableHeroModel();
			EnableBgAndModel(true);
		}

		/// <summary>
		/// Only slots below the member count are touched; with 3 members and 5 slots, slots 0 to 2
		/// are toggled and slots 3 and 4 keep the state Init gave them.
		/// </summary>
		void EnableBgAndModel(bool active = true)
		{
			NGUITools.SetActive(bg, active);
			
			var listHeroes = GetDungeonTeamDataManager().GetListMemberData();
			for (int i = 0; i < modelParents.Length; i++) 
			{
				if (i < listHeroes.Count)
				{
					modelParents[i].SetActive(active);
				}
			}
		}
		
		public virtual void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}
		
		public virtual void Init()
		{
			for (int i = 0; i < modelParents.Length; i++) 
			{
				HeroData heroData = GetDungeonTeamDataManager().GetMemberData(i);
				// For-loop variables are shared across iterations, so this copy gives each load
				// callback its own slot index rather than the loop's final value.
				int index = i;
				if (heroData != null) 
				{
					AssetSuccessDelegate del = (object x, object y) => 
					{
						LoadModel(x, index);
					};
					UniversalAssetLoader.Instance.LoadGameObject(heroData, del);
					heroInfoDisplayers[i].GetComponent<MainScreenHeroInfo>().SetInfo(Utils.GetHeroShortName(heroData.heroID), heroData.lv, heroData.HeroAdvanceStats.grade);
					// An inactive view leaves the slot off here, and onEnable turns it on later
					// through EnableBgAndModel.
					if (NGUITools.GetActive(this.gameObject))
					{
						modelParents[i].SetActive(true);
					}
					heroInfoDisplayers[i].SetActive(true);
				} 
				else 
				{
					modelParents[i].SetActive(false);
					heroInfoDisplayers[i].SetActive(false);
				}
			}
		}
		
		protected virtual void UpdateMainTheme()
		{
			RotTextureTools.OnGetTextureSuccess onGetThemeSucess = (Texture texture) =>
			{
				SetMainTheme(texture);
			};
			
			Service.Get<SwitchThemeDataManager>().GetDefaultThemeTextureFull(onGetThemeSucess);
		}

		private void LoadModel(object characterObject, int index)
		{
			// The prefab's scale is read before AddChild and reapplied afterwards, so the instance
			// ends up with the prefab's scale.
			var objectScale = (characterObject as GameObject).transform.localScale;
			var character = NGUITools.AddChild(modelParents[index], characterObject as GameObject);
			
			NGUITools.SetChildLayer(modelParents[index].transform, modelParents[index].layer);
			character.transform.Rotate(new Vector3(0f, 1f, 0f), 180f);
			character.transform.localScale = objectScale;

			//Set Material
			Material mat = new Material (Resources.Load ("Materials/Main/preview_hero") as Material);
			SkinnedMeshRenderer s = rot.utils.Tools.FindSkinnedMeshInAllChild(character.transform);
			mat.SetTexture("_basetexture", s.material.GetTexture("_basetexture"));					
			s.material = mat;
			
			if (NGUITools.GetActive(this.gameObject)) 
			{
				StartCoroutine(PlayAnim(character));
			}
			
		}

		private IEnumerator PlayAnim(GameObject character)
		{
			// The Idle clip starts one frame after the coroutine begins.
			yield return null;
			character.animation.Play("Idle");
		}
		
		protected void SetMainTheme(Texture texture)
		{
			mainRenderer.material.mainTexture = texture;

		}
		
		void Update()
		{
			// GetKey is true on every frame the key is held, so holding G repeats the theme
			// request each frame.
			if (Input.GetKey(KeyCode.G))
			{
				UpdateMainTheme();
			}
		}
	}
}
