/*
 * Runs the first dungeon tutorial as a fixed sequence of stages registered in the constructor.
 * Each stage pairs a tutorial key with a dialog or pointer parameter, an optional start callback
 * and a complete callback. Start callbacks mostly freeze the scene by switching off monster AI,
 * movement or joystick input. Complete callbacks arm whatever will later dispatch the next key: a
 * target area watched by the leader checker system, a polling coroutine, a damage event handler,
 * or a scene-change signal. Start1 must run first because InitSys fills the system references that
 * every later callback reads. Fields such as damageCount, bossId, mapData and the stored delegates
 * carry state between callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems;
using rot.main.view;
using rot.core.base_logic;
using rot.utils;
using UnityEngine;

public class TutorialGroup0 : ITutorialGroup {
	/// <summary>
	/// System references below are all filled by InitSys during the first stage's start callback
	/// and stay null until then.
	/// </summary>
	private MapCellTriggerSystem mapCellTriggerSystem;
	private EntityWorld entityWorld;
	private MapData mapData;
	private SpawnMonsterSystem spawnMonsterSystem;
	private TutorialLeaderCheckerSystem checkerSystem;
	private CameraSystem cameraSystem;
	private NewMonsterAISystem aiSystem;
	private MemberAISystem memberAiSystem;
	/// <summary>
	/// Built from the current map's X and Z offsets in InitSys.
	/// </summary>
	private Vector3 worldViewDifference;
	private ButtonControllerView buttonControllerView;
	private Entity main;
	/// <summary>
	/// Copy of the map's enemy spawn table, rebuilt by UpdateMobSpawn whenever mapData is reloaded
	/// after a scene change.
	/// </summary>
	private Dictionary<int, List<CellPos>> enemySpawn;
	/// <summary>
	/// Counts hits dealt by the main character for the skill prompt, and is reset again before the
	/// first boss fight.
	/// </summary>
	private int damageCount;
	/// <summary>
	/// Scene-change handlers are kept in fields so the same delegate instance can later be removed
	/// from the signal it was added to.
	/// </summary>
	private Action changeScene2;
	private Action changeScene3;
	private Action finishSetupTower;
	private TutorialConfig config;
	/// <summary>
	/// Entity id of the entity tagged "b", captured in Complete9 and compared against by both boss
	/// damage handlers.
	/// </summary>
	private int bossId;

	/// <summary>
	/// Stages run in the order they are added. Runs of stages sharing one key are consecutive
	/// dialog lines chained by NextStageDelegate, and only the last stage of each run has a
	/// dedicated complete callback that arms the next trigger.
	/// </summary>
	public TutorialGroup0 (string name) : base (name) {
		// Pointer parameters for the joystick, attack, first skill and first member-switch
		// buttons, used by the pointer stages further down.
		PointerTutParameter joy = new PointerTutParameter (
		TutAnchorObject.BTN_JOYSTICK).
		                          SetSize (170, 170).
		                          SetShape (PointerShapeTye.CIRCLE_PARTICLE).
		                          SetCanDrag ().
		                          SetTittle ("TUT_TITTLE_0_3");

		PointerTutParameter atk = new PointerTutParameter (
		TutAnchorObject.BTN_ATTACK).
		                          SetSize (142, 142).
		                          SetShape (PointerShapeTye.CIRCLE_PARTICLE).
		                          SetClone ().
		                          SetTittle ("TUT_TITTLE_0_4");
		
		PointerTutParameter skill1 = new PointerTutParameter (
		TutAnchorObject.BTN_SKILL1).
		                             SetSize (82, 82).
		                             SetShape (PointerShapeTye.CIRCLE).
		                             SetTittle ("TUT_TITTLE_0_7");
		
		PointerTutParameter switch1 = new PointerTutParameter (
		TutAnchorObject.BTN_SM_MEMBER_1).
		                              SetSize (82, 82).
		                              SetShape (PointerShapeTye.CIRCLE);
	    
        AddStage (
            new TutorialStage (
				TutorialKey.ENTER_DUNGEON_TUT,
				new DialogTutParameter (0, 1, 0, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
				Start1,
                NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

        AddStage (
            new TutorialStage (
				TutorialKey.ENTER_DUNGEON_TUT,
				new DialogTutParameter (0, 1, 1, TutorialNpc.YASUO, TutDisableWhenComplete.ENABLE),
				true,
                null,
                NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

        // Start3 sends the player toward a target point. Reaching it dispatches
        // TUT_DUNGEON_REACHED_TARGET_POINT, the key of the next stage, so this stage only needs
        // EmptyDelegate on completion.
        AddStage (
			new TutorialStage (
				TutorialKey.ENTER_DUNGEON_TUT,
				joy,
				true,
				Start3,
                EmptyDelegate,
				TutDisableWhenComplete.ENABLE));
		
		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_REACHED_TARGET_POINT,
				new DialogTutParameter (0, 3, 0, TutorialNpc.TUT_DUNGEON_MINION, TutDisableWhenComplete.ENABLE),
				true,
				Start2,
				Complete2,
				TutDisableWhenComplete.ENABLE));
		
		// Completed once CheckEnemy finds an enemy in range and dispatches ENEMY_REACHED.
		AddStage (
			new TutorialStage (
				TutorialKey.ENEMY_REACHED,
				atk,
				true,
				Start4,
				Complete4,
				TutDisableWhenComplete.ENABLE));

		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CLEAR_ENEMY,
				new DialogTutParameter (0, 5, 0, TutorialNpc.TUT_DUNGEON_MINION, TutDisableWhenComplete.DISABLE),
				true,
				Start5,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CLEAR_ENEMY,
				new DialogTutParameter (0, 5, 1, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
                null,
                NextStageDelegate,
				TutDisableWhenComplete.DISABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CLEAR_ENEMY,
				new DialogTutParameter (0, 5, 2, TutorialNpc.YASUO, TutDisableWhenComplete.ENABLE),
				true,
                null,
				Complete5,
                TutDisableWhenComplete.ENABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CHANGE_SCENE2,
				new DialogTutParameter (0, 6, 0, TutorialNpc.TUT_DUNGEON_MINIBOSS, TutDisableWhenComplete.DISABLE),
				true,
				Start6,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CHANGE_SCENE2,
				new DialogTutParameter (0, 6, 1, TutorialNpc.YASUO, TutDisableWhenComplete.ENABLE),
				true,
                null,
                Complete6,
				TutDisableWhenComplete.ENABLE));
		
		// Shown after OnDealDamage dispatches TUT_DUNGEON_ACTIVESKILL.
		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_ACTIVESKILL,
				skill1,
				true,
				Start7,
				Complete7,
				TutDisableWhenComplete.ENABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CLEAR_ENEMY,
				new DialogTutParameter (0, 8, 0, TutorialNpc.TUT_DUNGEON_MINIBOSS, TutDisableWhenComplete.DISABLE),
				true,
				Start8,
                NextStageDelegate,
				TutDisableWhenComplete.DISABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CLEAR_ENEMY,
				new DialogTutParameter (0, 8, 1, TutorialNpc.YASUO, TutDisableWhenComplete.ENABLE),
				true,
                null,
                Complete8,
                TutDisableWhenComplete.ENABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CHANGE_SCENE3,
				new DialogTutParameter (0, 9, 0, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
				Start9,
                NextStageDelegate,
                TutDisableWhenComplete.DISABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CHANGE_SCENE3,
				new DialogTutParameter (0, 9, 1, TutorialNpc.TOWER_BOSS_1, TutDisableWhenComplete.DISABLE),
				true,
                null,
                NextStageDelegate,
                TutDisableWhenComplete.DISABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_CHANGE_SCENE3,
				new DialogTutParameter (0, 9, 2, TutorialNpc.TOWER_BOSS_1, TutDisableWhenComplete.ENABLE),
				true,
                null,
                Complete9,
                TutDisableWhenComplete.ENABLE));

		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1,
				new DialogTutParameter (0, 10, 0, TutorialNpc.TOWER_BOSS_1, TutDisableWhenComplete.DISABLE),
				true,
				Start10,
                NextStageDelegate,
                TutDisableWhenComplete.DISABLE));
		
		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1,
				new DialogTutParameter (0, 10, 1, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
                null,
                NextStageDelegate,
                TutDisableWhenComplete.DISABLE));

		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1,
				new DialogTutParameter (0, 11, 0, TutorialNpc.VAYNE, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
            new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1,
				new DialogTutParameter (0, 12, 0, TutorialNpc.VI, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
                TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1,
				new DialogTutParameter (0, 13, 0, TutorialNpc.JANNA, TutDisableWhenComplete.ENABLE),
				true,
				null,
				Complete13,
				TutDisableWhenComplete.DISABLE));

		// The member-switch pointer stage completes through Start14, which reopens combat and arms
		// the second boss health check.
		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1,
				switch1,
				true,
				null,
				Start14,
				TutDisableWhenComplete.ENABLE));

		#region second phase of tutorial
		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 0, TutorialNpc.TOWER_BOSS_1, TutDisableWhenComplete.DISABLE),
				true,
				Start15,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 2, TutorialNpc.VI, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 3, TutorialNpc.VAYNE, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 4, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 5, TutorialNpc.JANNA, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 6, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 7, TutorialNpc.VI, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 8, TutorialNpc.JANNA, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 9, TutorialNpc.JANNA, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 10, TutorialNpc.YASUO, TutDisableWhenComplete.DISABLE),
				true,
				null,
				NextStageDelegate,
				TutDisableWhenComplete.DISABLE));

		AddStage (
			new TutorialStage (
				TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2,
				new DialogTutParameter (0, 15, 11, TutorialNpc.JANNA, TutDisableWhenComplete.ENABLE),
				true,
				null,
				Complete15,
				TutDisableWhenComplete.ENABLE));
		#endregion second phase of tutorial
	}
	
	/// <summary>
	/// Sets both max and current health to 999999, so the hero starts the scripted fights with a
	/// full, very large health pool.
	/// </summary>
	private void Start1 () {
		InitSys ();
		int maxHP = 999999;
		HealthComponent hp = main.GetComponent<HealthComponent> ();
		hp.MaxHealth = maxHP;
		hp.CurHealth = maxHP;
		DisableInput ();
	}

	/// <summary>
	/// Must run before any other callback, since each of them reads the fields assigned here. It
	/// also hides the attack and all skill buttons and turns off auto mode; later stages re-enable
	/// them one at a time.
	/// </summary>
	private void InitSys () {
		mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
		config = ScriptableObjectData.tutorialConfig;
		entityWorld = Service.Get<EntityWorld>();
		mapCellTriggerSystem = entityWorld.SystemManager.GetSystem<MapCellTriggerSystem>();
		spawnMonsterSystem = entityWorld.SystemManager.GetSystem<SpawnMonsterSystem>();
		checkerSystem = entityWorld.SystemManager.GetSystem<TutorialLeaderCheckerSystem>();
		aiSystem = entityWorld.SystemManager.GetSystem<NewMonsterAISystem>();
		memberAiSystem = entityWorld.SystemManager.GetSystem<MemberAISystem>();
		main = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");

        cameraSystem = entityWorld.SystemManager.GetSystem<CameraSystem>();
		worldViewDifference = new Vector3(mapData.offsetX, 0, mapData.offsetZ);

		buttonControllerView = Service.Get<GameStaticData>().buttonControllerView;
		buttonControllerView.SetActiveAttackButton (false);
		buttonControllerView.DisableAuto ();
		memberAiSystem.IsEnabled = true;
		buttonControllerView.SetActiveAllSkillButton (false);

		UpdateMobSpawn ();
	}
    
    /// <summary>
    /// Spawns wave 1 with no delay while monster AI is off, so enemies appear at once but stay idle
    /// during the dialog. Turning off the map trigger system afterwards stops the map from starting
    /// further waves on its own.
    /// </summary>
    private void Start2 () {
        aiSystem.IsEnabled = false;
		spawnMonsterSystem.OverrideSpawnDelay (0);
		mapCellTriggerSystem.ForceSpawnWave(1);
        mapCellTriggerSystem.IsEnabled = false;
        DisableInput();
    }

    /// <summary>
    /// Unfreezes the enemies and starts polling for the moment one comes into range.
    /// </summary>
    private void Complete2 (TutorialKey key, TutorialStage stage) {
		aiSystem.IsEnabled = true;
        RotCoroutiner.StartCoroutine(CheckEnemy());
    }

    /// <summary>
    /// The group bag is fetched once and reused on every poll. Each frame it asks
    /// Tools.GetAutoTargetForAI for a target within 25 of the main character. The first non-null
    /// result ends the loop and dispatches ENEMY_REACHED.
    /// </summary>
    private IEnumerator CheckEnemy () {
        Artemis.Utils.Bag<Artemis.Entity> enemies = entityWorld.GroupManager.GetEntities("e");
        Entity enemy;
		while (true) {
            enemy = Tools.GetAutoTargetForAI(main, enemies, 25);
            if (enemy != null) {
                break;
            }
			yield return null;
        }
        Service.Get<TutorialManager>().Dispatch(TutorialKey.ENEMY_REACHED);
	}

	private void Start3() {
        ShowJoyStick ();
        GoToEnemy ();
    }

	/// <summary>
	/// Marks the first configured cell with a click effect and registers a rectangular target area
	/// there. Entering the area recycles the effect and dispatches the key of the next stage.
	/// </summary>
	private void GoToEnemy() {
		Vector2 targetCell = ScriptableObjectData.tutorialConfig.firstCellTarget;
        // Config cell coordinates are stored as floats; the casts truncate them toward zero, so
        // 3.7 becomes cell 3.
        CellPos cell = new CellPos ((int)targetCell.x, (int)targetCell.y);

        Utils.LoadedPrefabEffectData loaded = Utils.LoadPrefabEffect ("Effect/Effect Character 7  Hero/Effect_Other/Other Effect/Click/Click");
        GameObject effect = Tools.SpawnObject (cell, loaded.prefab, new Vector3 (0, 0, 0));

        EventDelegate del = new EventDelegate (delegate() {
            if (effect != null) {
                ObjectPool.Recycle (effect);
            }
            Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_DUNGEON_REACHED_TARGET_POINT);
        });

        SetTargetPosition (cell, config.firstTargetPointCollide.x, config.firstTargetPointCollide.y, del);
	}

	/// <summary>
	/// Places the joystick at the screen position of the tutorial's joystick anchor object, so it
	/// lines up with the pointer shown by this stage.
	/// </summary>
	private void ShowJoyStick() {
		RotJoystick joystick = Service.Get<GameStaticData>().joystick;
        if (joystick != null) {
            joystick.EnableWithPosition(TutorialTools.GetAnchorObj(TutAnchorObject.BTN_JOYSTICK).transform.position);
        }
	}

    /// <summary>
    /// Circular trigger area centred on the cell; the checker system runs the callback when the
    /// leader enters it.
    /// </summary>
    private void SetTargetPosition (CellPos tagetCell, float radius, EventDelegate callback) {
        TransformComponent tf = new TransformComponent (Tools.CellPosToVector3 (tagetCell), new Vector3 (0, 0, 1), new CircleCollider (radius));
		checkerSystem.SetTargetCell (tf, callback);
	}

	/// <summary>
	/// Builds a rectangle that runs along +Z and is centred on the cell. The start point is moved
	/// back by half the length: with length 4, the rectangle starts 2 units before the cell centre
	/// in Z and ends 2 units after it. The radius argument becomes the rectangle's second
	/// dimension.
	/// </summary>
	private void SetTargetPosition (CellPos tagetCell, float lenght, float radius, EventDelegate callback) {
        Vector3 side = new Vector3 (0, 0, 1);
        Vector3 centerPos = Tools.CellPosToVector3 (tagetCell);
        Vector3 startPos = centerPos - side * lenght / 2;
        TransformComponent tf = new TransformComponent (startPos, side, new RectangleCollider (lenght, radius));
        checkerSystem.SetTargetCell (tf, callback);
    }

	/// <summary>
	/// Freezes both enemies and the movement system so the player can only use the newly shown
	/// attack button.
	/// </summary>
	private void Start4() {
        aiSystem.IsEnabled = false;
        buttonControllerView.SetActiveAttackButton (true);
		entityWorld.SystemManager.GetSystem<MovementSystem> ().IsEnabled = false;
    }

	/// <summary>
	/// Restores the AI and movement that Start4 switched off.
	/// </summary>
	private void Complete4(TutorialKey key, TutorialStage stage) {
		aiSystem.IsEnabled = true;
		entityWorld.SystemManager.GetSystem<MovementSystem> ().IsEnabled = true;
    }

	private void Start5() {
        aiSystem.IsEnabled = false;
		DisableInput();
    }

	/// <summary>
	/// Places a portal at the second configured cell. Reaching it subscribes changeScene2 to the
	/// battle-ready signal before forcing the scene change, so the handler is attached by the time
	/// the new scene reports ready.
	/// </summary>
	private void Complete5(TutorialKey key, TutorialStage stage) {
		// Removes itself first, so it runs once. It then reloads MapData for the new scene,
		// refreshes the spawn table, spawns wave 1 and starts watching for the mini boss.
		changeScene2 = delegate () {
			Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(changeScene2);
			mapData = EntitySystem.BlackBoard.GetEntry<MapData> ("MapData");
			UpdateMobSpawn ();
			mapCellTriggerSystem.ForceSpawnWave (1);
			aiSystem.IsEnabled = true;
			RotCoroutiner.StartCoroutine (CheckMonster ());
		};

        Vector2 targetCell = ScriptableObjectData.tutorialConfig.secondCellTarget;
        CellPos cell = new CellPos ((int)targetCell.x, (int)targetCell.y);

        Utils.LoadedPrefabEffectData loaded = Utils.LoadPrefabEffect (Service.Get<EffectPathManager>().PortalPath);
        GameObject effect = Tools.SpawnObject (cell, loaded.prefab, new Vector3(-90,0,0));

        EventDelegate del = new EventDelegate (delegate() {
            if (effect != null) {
                ObjectPool.Recycle (effect);
            }
			Service.Get<SignalManager>().onBattleReadySignal.AddListener(changeScene2);
			mapCellTriggerSystem.ForceChangeScene ();
			DisableInput ();
        });

        MoveNextPoint (cell, del);
    }

	/// <summary>
	/// Polls every second frame, first until a mini boss exists and then until it is inside the
	/// viewport, and only then dispatches TUT_DUNGEON_CHANGE_SCENE2.
	/// </summary>
	private IEnumerator CheckMonster () {
		Entity miniboss = GetMiniBoss ();

		while (miniboss == null) {
			yield return null;
			yield return null;
			miniboss = GetMiniBoss ();
		}

		while (!Tools.IsEntityInViewPort (miniboss)) {
			yield return null;
			yield return null;
		}

		Service.Get<TutorialManager> ().Dispatch (TutorialKey.TUT_DUNGEON_CHANGE_SCENE2);
	}

	/// <summary>
	/// Returns the first entity in group "e" whose AI component has mobType MINI_BOSS. Returns null
	/// when there is none, or when no entity in the group has that component.
	/// </summary>
	private Entity GetMiniBoss () {
		
		Artemis.Utils.Bag<Entity>  enemies = entityWorld.GroupManager.GetEntities ("e");
		for (int i = 0; i < enemies.Count; i++) {
			NewMonsterAIComponent ai = enemies [i].GetComponent<NewMonsterAIComponent> ();
			if (ai != null && ai.mobType == NewMonsterAIComponent.MINI_BOSS) {
				return enemies [i];
			}
		}
		return null;
	}

	/// <summary>
	/// Both portal targets, after Complete5 and after Complete8, use the second target-point size
	/// from the config.
	/// </summary>
	private void MoveNextPoint(CellPos pos, EventDelegate del) {
        SetTargetPosition (pos, config.secondTargetPointCOllide.x, config.secondTargetPointCOllide.y, del);
    }

	private void Start6() {
		aiSystem.IsEnabled = false;
		DisableInput ();
    }

	/// <summary>
	/// Starts counting hits after the mini boss dialog. OnDealDamage dispatches the skill stage
	/// once enough hits have landed.
	/// </summary>
	private void Complete6(TutorialKey key, TutorialStage stage) {
		aiSystem.IsEnabled = true;
		damageCount = 0;
		DamageCalculationSystem.On_EntityDealDamage += new DamageCalculationSystem.OnEntityDealDamage (OnDealDamage);
    }

	/// <summary>
	/// Counts only events whose id is the main character, but draws a new threshold from
	/// NFRandom.Range(5, 10) on every event. For example, with 6 hits counted, the dispatch happens
	/// on any event whose draw is 6 or less. Start7 unsubscribes this handler.
	/// </summary>
	private void OnDealDamage (int id, float damage) {
		if (id == main.Id) {
			damageCount ++;
		}
		int[] damages = new int[]{5, 10};
        int rd = Service.Get<GameStaticData>().NFRandom.Range(damages[0], damages[1]);
		if (damageCount >= rd) {
			Service.Get<TutorialManager>().Dispatch (TutorialKey.TUT_DUNGEON_ACTIVESKILL);
		}
	}

	/// <summary>
	/// Clears queued attack inputs so earlier taps do not keep firing during the skill prompt, then
	/// shows only the first skill button. The removal works with a new delegate instance because C#
	/// delegates with the same target and method compare equal.
	/// </summary>
	private void Start7() {
		AttackComponent atk = main.GetComponent<AttackComponent> ();
		atk.inputQueue.Clear ();
		aiSystem.IsEnabled = false;
		DamageCalculationSystem.On_EntityDealDamage -= new DamageCalculationSystem.OnEntityDealDamage (OnDealDamage);
		buttonControllerView.SetActiveSkillButton (true, 0);
		DisableInput ();
    }

	private void Complete7(TutorialKey key, TutorialStage stage) {
		aiSystem.IsEnabled = true;
    }

	private void Start8() {
		DisableInput ();
    }

	/// <summary>
	/// Sends progress 0, then places a portal at the third configured cell. finishSetupTower is
	/// attached to its signal right away; changeScene3 is attached only once the player reaches the
	/// portal.
	/// </summary>
	private void Complete8(TutorialKey key, TutorialStage stage) {
        Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch (0);

		Vector2 targetCell = ScriptableObjectData.tutorialConfig.thirsttCellTarget;
        CellPos cell = new CellPos ((int)targetCell.x, (int)targetCell.y);

        Utils.LoadedPrefabEffectData loaded = Utils.LoadPrefabEffect (Service.Get<EffectPathManager>().PortalPath);
        GameObject effect = Tools.SpawnObject (cell, loaded.prefab, new Vector3(-90,0,0));

		// Runs when the tower setup finishes. It turns camera tracking back on and dispatches the
		// key of the next stage.
		finishSetupTower = delegate () {
			cameraSystem.EnableTracking(true, true);
			Service.Get<TutorialManager>().Dispatch (TutorialKey.TUT_DUNGEON_CHANGE_SCENE3);	
		};

		// Reloads MapData and the spawn table for the new scene, then asks for the tower tutorial
		// to be entered.
		changeScene3 = delegate () {
			mapData = EntitySystem.BlackBoard.GetEntry<MapData> ("MapData");
			UpdateMobSpawn ();
			Service.Get<SignalManager>().enterTowerTutorialSignal.Dispatch();
		};

		Service.Get<SignalManager> ().finishSetupTowerTutorialSignal.AddListener(finishSetupTower);

        EventDelegate del = new EventDelegate (delegate() {
            if (effect != null) {
                ObjectPool.Recycle (effect);
            }
			// Hides the interface and schedules clearing of the map objects, then forces the scene
			// change after changeScene3 has been attached.
			DisableInput();
			Service.Get<SignalManager>().setActiveInterfaceViewSignal.Dispatch(false);
			Service.Get<SignalManager>().onBattleReadySignal.AddListener(changeScene3);
			RotCoroutiner.StartCoroutine(DelayClearMapObject());
			mapCellTriggerSystem.ForceChangeScene();
        });

        MoveNextPoint (cell, del);
    }

	/// <summary>
	/// Waits one second of scaled time before clearing the battle environment view.
	/// </summary>
	private IEnumerator DelayClearMapObject() {
		yield return new WaitForSeconds(1);
		EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView").Clear();
	}

	/// <summary>
	/// Unlike changeScene2, neither scene-three handler removes itself. They are detached here,
	/// when the stage keyed TUT_DUNGEON_CHANGE_SCENE3 starts.
	/// </summary>
	private void Start9() {
		DisableInput ();
		Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(changeScene3);
		Service.Get<SignalManager>().finishSetupTowerTutorialSignal.RemoveListener(finishSetupTower);
    }

	/// <summary>
	/// Records the boss id from the "b" tag and starts watching the boss health against the first
	/// threshold. If no entity has that tag, reading Id throws.
	/// </summary>
	private void Complete9(TutorialKey key, TutorialStage stage) {
		aiSystem.IsEnabled = true;
		damageCount = 0;
		bossId = entityWorld.TagManager.GetEntity ("b").Id;
		DamageCalculationSystem.On_EntityBeDealDamage += new DamageCalculationSystem.OnEntityBeDealDamage (BossBeDealDamage1);
    }

	/// <summary>
	/// Checks only hits on the recorded boss. It compares current health as a percentage of max
	/// health with bossHpThreshold1 from the config, and dispatches TUT_DUNGEON_DAMAGEBOSS_1 once
	/// the value is at or below the threshold.
	/// </summary>
	private void BossBeDealDamage1 (int id, float damage) {
		if (id == bossId) {
			Entity bossEntity = entityWorld.GetEntity (id);
			HealthComponent bosshealth = bossEntity.GetComponent<HealthComponent> ();
			if (bosshealth.CurHealth / bosshealth.MaxHealth * 100 <= ScriptableObjectData.tutorialConfig.bossHpThreshold1) {
			    Service.Get<TutorialManager>().Dispatch (TutorialKey.TUT_DUNGEON_DAMAGEBOSS_1);
            }
		}
	}

	/// <summary>
	/// Freezes the fight for the dialog run and detaches the first boss handler so it stops
	/// dispatching.
	/// </summary>
	private void Start10() {
        DisableInput ();
        aiSystem.IsEnabled = false;
        DamageCalculationSystem.On_EntityBeDealDamage -= new DamageCalculationSystem.OnEntityBeDealDamage (BossBeDealDamage1);
    }
	/// <summary>
	/// Enables every skill button and member AI before advancing to the member-switch pointer
	/// stage.
	/// </summary>
	private void Complete13(TutorialKey key, TutorialStage stage) {
		buttonControllerView.SetActiveAllSkillButton (true);
		memberAiSystem.IsEnabled = true;
		NextStageDelegate (key, stage);
	}
	/// <summary>
	/// Used as the complete callback of the member-switch stage. It resumes monster AI and attaches
	/// the second health check, which reuses the bossId recorded in Complete9.
	/// </summary>
	private void Start14(TutorialKey key, TutorialStage stage) {
		DisableInput ();
		aiSystem.IsEnabled = true;
		DamageCalculationSystem.On_EntityBeDealDamage += new DamageCalculationSystem.OnEntityBeDealDamage (BossBeDealDamage2);
	}
	/// <summary>
	/// Same percentage test as BossBeDealDamage1, but against bossHpThreshold2, and it dispatches
	/// the key of the second dialog phase.
	/// </summary>
	private void BossBeDealDamage2 (int id, float damage) {
		if (id == bossId) {
			Entity bossEntity = entityWorld.GetEntity (id);
			HealthComponent bosshealth = bossEntity.GetComponent<HealthComponent> ();
			if (bosshealth.CurHealth / bosshealth.MaxHealth * 100 <= ScriptableObjectData.tutorialConfig.bossHpThreshold2) {
				Service.Get<TutorialManager>().Dispatch (TutorialKey.TUT_DUNGEON_DAMAGEBOSS_2);
			}
		}
	}
	/// <summary>
	/// Stops all AI, clears queued attacks and detaches the second boss handler before the closing
	/// dialog run.
	/// </summary>
	private void Start15() {
		DisableInput ();
		aiSystem.IsEnabled = false;
		memberAiSystem.IsEnabled = false;
		AttackComponent atk = main.GetComponent<AttackComponent> ();
		atk.inputQueue.Clear ();
		DamageCalculationSystem.On_EntityBeDealDamage -= new DamageCalculationSystem.OnEntityBeDealDamage (BossBeDealDamage2);
	}
	/// <summary>
	/// Stops music and exits the battle scene, then plays the second intro clip for the configured
	/// publisher and current language. The scene for selecting a hero loads only from the video
	/// callback.
	/// </summary>
	private void Complete15(TutorialKey key, TutorialStage stage) {        
        SoundManager.Get().stopMusic();
        Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();

		EventDelegate playVideoCallback = new EventDelegate(() =>{
			Service.Get<SignalManager> ().loadSelectHeroSceneSignal.Dispatch ();
		});

		IIngameIntroData introData = Utils.GetIngameIntroData(ScriptableObjectData.buildConfigTool.publisher);
        LanguageType type = Utils.GetCurrentLanguageType();
		Service.Get<SignalManager>().playFullScreenVideoSignal.Dispatch(introData.Clip2StreamingPath(type), playVideoCallback);
	}

	/// <summary>
	/// Replaces enemySpawn with a new dictionary holding every entry of the current map's spawn
	/// table. The lists themselves are the same objects as in mapData, not copies.
	/// </summary>
	private void UpdateMobSpawn() {
		enemySpawn = new Dictionary<int, List<CellPos>> ();
        foreach (var item in mapData.enemySpawnPositions) {
            enemySpawn.Add(item.Key, item.Value);
        }
	}

	/// <summary>
	/// Sends a release to the joystick, if one exists, so a press held from before the dialog does
	/// not keep moving the hero.
	/// </summary>
	private void DisableInput() {
		RotJoystick joystick = Service.Get<GameStaticData>().joystick;
        if (joystick != null) {
			joystick.OnPress(false);
        }
	}
}
