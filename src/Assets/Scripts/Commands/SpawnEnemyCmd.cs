/*
 * Spawns one enemy described by the injected MobSpawnInfo at the injected cell position. It picks
 * the monster data, with optional overrides, derives its abilities from config and scales them in
 * elite dungeons. It then creates the entity from a template chosen by the monster's config type,
 * at once if the model is pooled or inside the model-load callback otherwise. After creation a
 * shared callback turns the enemy toward the main character and plays a spawn effect.
 */
using UnityEngine;
using strange.extensions.command.impl;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using rot.main.components;
using rot.config;
using rot.main.datamanager;
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.utils;

namespace rot.command
{

    public class SpawnEnemyCmd : Command
    {
        static Dictionary<string, int> COUNT_MOB_DICT = new Dictionary<string, int>();

        public SpawnEnemyCmd()
        {
        }

        [Inject]
        public MobSpawnInfo mobInfo { set; get;}

        [Inject]
        public CellPos mobPos { set; get; }

        public override void Execute()
        {
            SpawnEnemy();
        }

        void SpawnEnemy()
        {
            MonsterData heroData = GetMonsterData();

            EntityAbilities abilities = heroData.GetBasicAbilities();
            HeroBasicStats basicStats = Service.Get<ConfigManager>().GetMonsterConfig()
                .FindMonsterBasicStats(heroData.heroID, heroData.lv);
            // A nonzero critOverride, positive or negative, replaces the crit value, while
            // atkRangeOverride only replaces the range when it is above zero.
            if (basicStats.critOverride != 0) {
                abilities.criC = basicStats.critOverride;
            }
            if (basicStats.atkRangeOverride > 0) {
                abilities.atkRange = basicStats.atkRangeOverride;
            }

            //Found Elite Mode
            if (Service.Get<GameModeData>().CurrentMode == GameMode.DUNGEON) {
                DungeonInfo currentDungeon = Service.Get<DungeonData>().CurrentDungeon;
                if (currentDungeon.mode == DungeonMode.ELITE) {
                    EliteModeInfo config = Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(currentDungeon.eliteModeID);

                    // Elite dungeons multiply attack, defence and max HP by mobStatsMul and
                    // truncate toward zero; with mobStatsMul 1.5 an atkPW of 101 becomes 151 (from
                    // 151.5). Other stats, including the crit and range overrides above, are left
                    // as they are.
                    abilities.atkPW = (int)(config.mobStatsMul * abilities.atkPW);
                    abilities.defPW = (int)(config.mobStatsMul * abilities.defPW);
                    abilities.maxHp = (int)(config.mobStatsMul * abilities.maxHp);
                }
            }

            // Declared before the callback so the closure captures this variable; InitEnemy fills
            // it through ref before invoking onSpawn, so the callback sees the created entity.
            Entity entity = null;

            EventDelegate onSpawn = new EventDelegate(delegate()
            {
                // The direction points from the enemy to the main character and is normalised, so
                // the enemy faces the player when it appears.
                Vector3 dir = (EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter").GetComponent<TransformComponent>().absolutePos
                               - entity.GetComponent<TransformComponent>().absolutePos).normalized;

                Tools.TurnCharacterToDirection(entity, dir);

                string effPath = string.Empty;
                if (entity.HasComponent<HealthComponent>()) {
                    effPath = entity.GetComponent<HealthComponent>().spawnEffectPath;
                }
                // Falls back to the global mob spawn effect when the entity has no HealthComponent
                // or its spawnEffectPath is null or empty.
                if (string.IsNullOrEmpty(effPath)) {
                    effPath = Service.Get<EffectPathManager>().MobSpawnEffect;
                }

                ObjectPool.SpawnEffect(effPath,
                    entity.GetComponent<TransformComponent>().absolutePosWorldView,
                    Quaternion.identity);
            });

            if (ObjectPool.IsPooled(heroData.HeroModelData.assetName))
            {
                InitEnemy(basicStats, ref entity, heroData, abilities, onSpawn);
            }
            else
            {
                // InitEnemy runs inside the load callback, so the enemy only appears once the
                // model has loaded and a pool has been created for it.
                Utils.LoadInGameModel(heroData, delegate(object asset, object cookie)
                {
                    ObjectPool.CreatePool(heroData.HeroModelData.assetName, (asset as GameObject), 1);
                    InitEnemy(basicStats, ref entity, heroData, abilities, onSpawn);
                });
            }
        }

        /// <summary>
        /// Starts from the injected id and level, then applies overrides in order: a non-null
        /// overrideMobSpawnParameter replaces it, and the AI editor's overrideMonsterSpawn flag
        /// replaces it again, so the editor override wins when both are set.
        /// </summary>
        public MonsterData GetMonsterData()
        {
            MonsterData monsterData = new MonsterData(mobInfo.id, mobInfo.level);
            AIEditorTools aIEditorTools = ScriptableObjectData.aiEditorTools;

            OverrideMobSpawnParameter mobSpawnParameter = Service
                .Get<GameStaticData>().overrideMobSpawnParameter;
            if (mobSpawnParameter != null)
            {
                monsterData = mobSpawnParameter.monsterData;
            }
            if (aIEditorTools.overrideMonsterSpawn) {
                monsterData = AITools.GetMonsterData();
            }
            return monsterData;
        }

        void InitEnemy(HeroBasicStats basicStats, ref Entity e, HeroData heroData, EntityAbilities abilities, EventDelegate onSpawn)
        {
            EntityWorld world = Service.Get<EntityWorld>();
            // Maps the config type string to a template: boss and towerboss use Boss with no HP
            // bar, while miniboss, mob and obstacle use their own templates with a small bar. Only
            // boss reports its entity id through addBossIDSignal.
            switch (basicStats.type)
            {
            case "boss":
                e = world.CreateEntityFromTemplate("Boss", new BaseHeroTemplateArgs(heroData, abilities, mobPos.CellPosToVector3(), null, HpBarType.NONE));
                Service.Get<SignalManager>().addBossIDSignal.Dispatch(e.Id);
                break;
            case "miniboss":
                e = world.CreateEntityFromTemplate("MiniBoss", new BaseHeroTemplateArgs(heroData, abilities, mobPos.CellPosToVector3(), null, HpBarType.SMALL));
                break;
            case "mob":
                e = world.CreateEntityFromTemplate("Mob", 
                    new BaseHeroTemplateArgs(heroData, abilities, mobPos.CellPosToVector3(), null, HpBarType.SMALL)
                    );
                break;
            case "towerboss":
                e = world.CreateEntityFromTemplate("Boss", new BaseHeroTemplateArgs(heroData, abilities, mobPos.CellPosToVector3(), null, HpBarType.NONE));
                break;
            case "obstacle":
                e = world.CreateEntityFromTemplate("Obstacle", 
                    new BaseHeroTemplateArgs(heroData, abilities, mobPos.CellPosToVector3(), null, HpBarType.SMALL)
                );
                break;
            }
            onSpawn.Execute();
        }
    } 
}
