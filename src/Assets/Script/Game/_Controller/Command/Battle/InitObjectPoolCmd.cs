/*
 * Fills the ObjectPool with models, effects and UI prefabs before a battle. Execute instantiates
 * the pool parent prefab, pools a fixed set of support effects and pools the HUD prefabs; the
 * other members are helpers for subclasses. CreateHeroPool and CreateMonsterPool queue asset
 * requests in the shared requests list, and LoadAsset sends that whole list to RotAssetLoader in
 * one call. When a model loads, its pool is created and the effect paths it references are
 * gathered into an idCheck list without duplicates, ready for CreateEffectPool. Pools are keyed by
 * model asset name, effect path or prefab name, depending on the source.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using nFury.Utils;
using nFury.Utils.Core;
using rot.effectEditor;
using rot.main.components;
using Artemis;
using nFury.Assets;
using MyUtilities.RoutineRunners;
using rot.main.datamanager;
using AssetLoaders.AssetLoaders;
using UnityEngine;



namespace rot.command{
	public class InitObjectPoolCmd : Command
	{
    /// <summary>
    /// Collects requests from CreateHeroPool and CreateMonsterPool until LoadAsset hands the whole
    /// list to the loader.
    /// </summary>
    protected List<RotAssetRequest> requests = new List<RotAssetRequest>();

		public InitObjectPoolCmd ()
		{
		}
		override public void Execute()
		{
			CreatePoolParent ();

			CreateSupportEffectPool ();

			CreateUIObjPool ();
    }

		private void CreatePoolParent(){
			GameObject objectPool = UnityEngine.Object.Instantiate (Resources.Load ("ObjectPool")) as GameObject;
		}

    protected void LoadAsset(AssetsCompleteDelegate assetsCompleteDelegate)
    {
      Service.Get<RotAssetLoader>().Load(requests, assetsCompleteDelegate, null);
    }

    protected void CreateHeroPool(AbstractTeamDataManager teamData, List<string> idCheck)
    {
      for (int i = 0; i < teamData.GetListMemberData().Count; ++i)
      {
        var heroData = teamData.GetMemberData(i);

        // Models already pooled by an earlier call are skipped, so no request is queued for them.
        if (ObjectPool.IsPooled(heroData.HeroModelData.assetName))
          continue;
	      
	      // heroData is declared inside the loop body, so each callback captures its own member
	      // rather than the last one.
	      AssetSuccessDelegate onDone = delegate(object obj, object cookie) {				
		      ObjectPool.CreatePool(heroData.HeroModelData.assetName, obj as GameObject, 1);
		      StoreAttackEffect((obj as GameObject).GetComponent<AttackComboEffectData>(), idCheck);
		      StoreSkillEffect((obj as GameObject).GetComponent<rot.effectEditor.SkillEffectData3>(), idCheck);
	      };
				
	      AssetFailureDelegate onFailure = delegate(object x) {
		      GameLog.Log("Load model failure: " + heroData.HeroModelData.assetName);
	      };
				
	      requests.Add(new RotAssetRequest(heroData.HeroModelData.assetName, heroData.HeroModelData.bundleName, onDone, onFailure, RotAssetType.GameObject));
      }
    }

    protected void CreateMonsterPool(List<MobSpawnInfo> mMobList, List<string> idCheck)
    {
	    // Retain keeps this command alive after Execute returns, while the queued loads complete
	    // through callbacks.
	    Retain();
	    
      for (int i = 0; i < mMobList.Count; ++i)
      {
        MonsterData heroData = new MonsterData(mMobList[i].id, mMobList[i].level);
        
        if (ObjectPool.IsPooled(heroData.HeroModelData.assetName))
          continue;

				ModelAssetData modelAssetData = Service.Get<ConfigManager> ().GetHeroConfig ().GetModelAssetData (mMobList[i].id);
				HeroBasicStats monsterBasicStats = Service.Get<ConfigManager>().GetMonsterConfig().FindMonsterBasicStats(heroData.heroID,heroData.lv);
				AssetSuccessDelegate onDone = (obj, cookie) => {		
					// A type of "boss", "miniboss" or "towerboss" gives a pool of 1 and also
					// collects skill effects; any other type gives a pool of 5 and only attack
					// effects.
					bool isBossMonster = monsterBasicStats.type.Equals ("boss") || monsterBasicStats.type.Equals ("miniboss") || monsterBasicStats.type.Equals ("towerboss");
					ObjectPool.CreatePool(heroData.HeroModelData.assetName, obj as GameObject, isBossMonster ? 1 : 5);
					StoreAttackEffect ((obj as GameObject).GetComponent<AttackComboEffectData> (), idCheck);
					if (isBossMonster)
						StoreSkillEffect ((obj as GameObject).GetComponent<rot.effectEditor.SkillEffectData3> (), idCheck);
				};
					
				AssetFailureDelegate onFailure = (x) => {
					GameLog.Log("Load model failure: " + modelAssetData.assetName);
				};
								
				requests.Add(new RotAssetRequest(modelAssetData.assetName, modelAssetData.bundleName, onDone, onFailure, RotAssetType.GameObject));

      }
    }
		/// <summary>
		/// Each path gets a pool of one instance, keyed by the path itself.
		/// </summary>
		protected void CreateEffectPool(List<string> mList){
			for(var i = 0; i < mList.Count; ++i){				
				LoadEffectAndCreatePool (mList [i]);
			}
		}
		protected void CreateSupportEffectPool(){
			// Elemental hit effects and the plain being-hit effect get 10 pooled instances each;
			// crit-hit and heal get the default of 1.
			LoadEffectAndCreatePool (Service.Get<EffectPathManager>().ElementBurnBehitEffect, 10);
			LoadEffectAndCreatePool (Service.Get<EffectPathManager>().ElementFreezeBehitEffect, 10);
			LoadEffectAndCreatePool (Service.Get<EffectPathManager>().ElementPoisonBehitEffect, 10);
			LoadEffectAndCreatePool (Service.Get<EffectPathManager>().ElementShockBehitEffect, 10);

			LoadEffectAndCreatePool (Service.Get<EffectPathManager>().BeingCritHitPath);
			LoadEffectAndCreatePool (Service.Get<EffectPathManager>().HealBehitEffect);
			LoadEffectAndCreatePool (Service.Get<EffectPathManager> ().BeingHitPath, 10);
		}
		/// <summary>
		/// HUD prefabs are pooled under their prefab names with 15 instances each, except the
		/// medium HP bar, which gets 1.
		/// </summary>
		protected virtual void CreateUIObjPool(){
      CreatePrefabPool(MonoSingleton<HUDConfigInScene>.instance.HUDParentPrefab);
      CreatePrefabPool(MonoSingleton<HUDConfigInScene>.instance.SpawnDamagePrefab);
      CreatePrefabPool(MonoSingleton<HUDConfigInScene>.instance.SpawnEffectPrefab);
      CreatePrefabPool(MonoSingleton<HUDConfigInScene>.instance.SmallHpBarPrefab);
      CreatePrefabPool(MonoSingleton<HUDConfigInScene>.instance.MediumHpBarPrefab, 1);
      CreatePrefabPool(MonoSingleton<HUDConfigInScene>.instance.EmptyObjPrefab);
		}

		protected void LoadEffectAndCreatePool(string path, int size = 1)
		{
      // Loading goes through a callback, so the pool may only exist after this method has
      // returned.
      Utils.LoadPrefabEffect(path, (o) => {
        ObjectPool.CreatePool(path, o, size);
      });
    }

		protected void CreatePrefabPool(GameObject prefab, int size = 15)
		{
			ObjectPool.CreatePool (prefab.name, prefab, size);
		}
    
		/// <summary>
		/// Adds a mob to mList only the first time its id is seen, but boss types are added every
		/// time. Example: a non-boss id 7 seen twice keeps one entry, while a boss id 9 seen twice
		/// keeps both.
		/// </summary>
		protected void StoreMonster(MobSpawnInfo mob, ref HashSet<int> idCheck, ref List<MobSpawnInfo> mList)
		{
			HeroBasicStats monsterBasicStats = Service.Get<ConfigManager>().GetMonsterConfig().FindMonsterBasicStats(mob.id,mob.level);
			bool isBossMonster = monsterBasicStats.type.Equals ("boss") || monsterBasicStats.type.Equals ("miniboss") || monsterBasicStats.type.Equals ("towerboss");

			if (!idCheck.Contains (mob.id) || isBossMonster) {
				idCheck.Add (mob.id);
				mList.Add(mob);
			}
		}

		private void StoreAttackEffect(AttackComboEffectData data, List<string> idCheck)
		{
			StoreSingleAttack (data.Atk1, ref idCheck);
			StoreSingleAttack (data.Atk2, ref idCheck);
			StoreSingleAttack (data.Atk3, ref idCheck);
			StoreAtkOnJoint (data.effectOnJoint, ref idCheck);
		}
		private void StoreSingleAttack(AttackEffectData data, ref List<string> idCheck)
		{
			StoreEffect (data.BeHit, ref idCheck);
			StoreEffect (data.Action, ref idCheck);
			StoreEffect (data.Bullet, ref idCheck);
			StoreEffect (data.jointEffect, ref idCheck);
		}
		private void StoreAtkOnJoint(List<DefaultCharacterEffectOnJoint> data, ref List<string> idCheck){
			for (int i = 0; i < data.Count; ++i) {
				StoreEffect (data [i].effectPath, ref idCheck);
			}
		}

		private void StoreSkillEffect(SkillEffectData3 data, List<string> idCheck)
		{
			// Only animation, body-effect, move-to-point and range-attack blocks contribute a
			// path; every other block type is ignored.
			for (int i = 0; i < data.actionBlocks.Count; ++i)
			{
				ActionBlock block = data.actionBlocks[i];

				switch (block.type)
				{
				case ActionBlockType.ANIMATION:
				case ActionBlockType.BODY_EFFECT:
				case ActionBlockType.MOVE_TO_POINT:
				case ActionBlockType.RANGE_ATTACK:
					StoreEffect(block.effectPath,ref idCheck);
					break;
				}
			}
		}

		private void StoreEffect (string path, ref List<string> idCheck)
		{
			// The Contains check keeps idCheck free of duplicate paths.
			if(!idCheck.Contains(path))
				idCheck.Add(path);
		}
	}
}
