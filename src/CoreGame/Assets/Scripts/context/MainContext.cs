/*
 * Fills the three StrangeIoC binders for the main game context. Shared services, managers and
 * listener-only signals go into injectionBinder. Each signal that should run code is mapped to one
 * command or to an ordered chain of commands in commandBinder. Each view type is paired with its
 * mediator in mediationBinder. Almost nothing here runs at once; bindings take effect later, when
 * a signal is dispatched, a type is injected or a bound view registers. The exceptions run during
 * binding: the Connector lookup, GetPaymentService, the serializer registration and the feature
 * config objects built near the end. Order matters mainly inside the InSequence chains, where each
 * battle mode repeats one shared setup skeleton with a few mode-specific steps.
 */
using UnityEngine;
using drataTo.Utils;
using drataTo.Utils.Core;
using strange.extensions.context.impl;
using strange.extensions.signal.impl;
using rot.mediator.interfaces;
using rot.main.mediator;
using rot.main.logger;
using rot.main.gamestate;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.signals.login;
using rot.main.logic;
using rot.main.view;
using rot.main.shopsignals;
using rot.main.view.interfaces;
using rot.main.service;
using rot.main.tutorialSignal;
using rot.main.util.constant;
using rot.net;
using rot.net.model.receive;
using rot.net.model.send;
using rot.net.receive;
using rot.net.send;
using rot.utils;
using rot.config;
using rot.command;
using rot.command.gameEvent;
using rot.command.shop;
using rot.command.tutorial;
using rot.command.Network.send;
using rot.command.Network.receive;
using Assets.Scripts.command.Network.send;
using Assets.Scripts.command.Network.receive;
using rot.dataManager.userData;
using rot.main.signals.gameEvent;
using rot.main.systems;
using rot.main.inventory.item;
using rot.reward;
using rot.command.equip;
using rot.main.signals.equip;
using rot.gameEvent.model.response;
using UnityEngine.UI;
using rot.main.view.ToDTower;
using rot.main.view.worldMap;
using rot.dataConfig;
using rot.main.view.heroInventory;
using rot.main.tutorial;
using rot.main.view.tutorial;
using rot.main.shopsignals.chestshop;
using rot.main.ai;
using rot.main.dailyboss;
using rot.command.dailyboss;
using rot.main.defense;
using rot.command.defense;
using rot.main.unsummon;
using rot.main.mediator;
using rot.main.mediator.resourceamount;
using rot.main.mediator.quest;
using rot.main.mediator.scrollSummon;
using rot.main.view.SlotMachine;
using rot.main.view.button;

namespace rot.main
{
	public partial class MainContext : SignalContext
	{
		/// <summary>
		/// Strange calls this while it builds the context, so every mapping below exists before the
		/// first signal goes through it. A binding only records what to create. Command and
		/// mediator types named here are not built until their signal fires or their view
		/// registers. Because of that, the order of the plain Bind calls does not matter, and a
		/// binding placed late in the method works the same as one placed early. Order does matter
		/// inside each InSequence chain and for the few statements that do work at once.
		/// </summary>
		protected override void mapBindings()
		{
			// Runs the parent class's bindings before any of these are added, so whatever the base
			// class sets up is already present and this method only adds to the same binders.
			base.mapBindings();
			// Looks up the scene object named Connector right now and binds its ROTConnector
			// component as a fixed value. GameObject.Find returns null when no active object has
			// that name, and calling GetComponent on null throws. This context can therefore only
			// start in a scene that contains an active Connector. CrossContext lets other contexts
			// receive this same component.
			injectionBinder.Bind<ROTConnector>().ToValue(GameObject.Find("Connector").GetComponent<ROTConnector>()).ToSingleton().CrossContext();
			// Consumers inject the IRoutineRunner interface, so the implementation can be changed
			// here without touching them. ToSingleton makes one instance on the first request and
			// hands it to every later injectee. CrossContext lets other contexts resolve that
			// instance instead of creating their own.
			injectionBinder.Bind<IRoutineRunner>().To<RoutineRunner>().ToSingleton().CrossContext();
			// Binding the type to itself with ToSingleton means the state machine and engine one
			// command injects are the same objects later commands and mediators get. Any state
			// they hold carries over between commands.
			injectionBinder.Bind<GameStateMachine>().To<GameStateMachine>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameEngine>().To<GameEngine>().ToSingleton().CrossContext();
			// Each type from here to the analytics bindings is a cross-context singleton. Every
			// injectee, in this context or in another context that resolves cross-context
			// bindings, gets the same object. Any queue, cache or listener list kept inside is
			// therefore shared by all of them.
			injectionBinder.Bind<WaitResponseManager>().ToSingleton().CrossContext();
			injectionBinder.Bind<FrameTimeSubscriber>().ToSingleton().CrossContext();
			injectionBinder.Bind<SignalManager>().ToSingleton().CrossContext();
			injectionBinder.Bind<NetworkEventListener>().ToSingleton().CrossContext();
			injectionBinder.Bind<NetworkPackageProcessing>().ToSingleton().CrossContext();
			injectionBinder.Bind<CacheServerRequestData>().ToSingleton().CrossContext();
			injectionBinder.Bind<ChangeDungeonTeamListener>().ToSingleton().CrossContext();
			injectionBinder.Bind<DelaySendSelectTeamManager>().ToSingleton().CrossContext();
			// The only binding in this block without CrossContext, so only this context's
			// injections receive the instance. Other contexts do not see it.
			injectionBinder.Bind<FinishSetupMainContext>().ToSingleton();
			injectionBinder.Bind<GA>().ToSingleton().CrossContext();
			injectionBinder.Bind<UA>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameAnalyticsConstructor>().ToSingleton().CrossContext();
			injectionBinder.Bind<AnalyticsWrapper>().ToSingleton().CrossContext();

			//external services
			injectionBinder.Bind<ApplicationDispatcherService>().ToSingleton().CrossContext();
			// Like the services around it, DataService is created on its first injection, not
			// here, and is then shared across contexts.
			injectionBinder.Bind<DataService>().ToSingleton().CrossContext();
			// GetPaymentService runs now, during binding, and its return value is bound as a fixed
			// value. Every later injection of IPaymentService gets that one object, so anything
			// GetPaymentService relies on must already be ready when this method runs.
			injectionBinder.Bind<IPaymentService>().ToValue(GetPaymentService()).ToSingleton().CrossContext();

			// The JSON serializer goes into the static Service registry, not into injectionBinder.
			// Code that looks up ISerialization through Service receives this instance; this
			// registration alone does not make ISerialization injectable.
			ISerialization jsonSerializationService = new JsonSerialization();
			Service.Set<ISerialization>(jsonSerializationService);
			
			// Signals that are only injected, and not mapped to commands, are bound ToSingleton so
			// every mediator or command that injects one receives the same instance. A dispatch
			// from one place then reaches listeners added in another. With a fresh signal per
			// injection, dispatches would never reach the listeners.
			injectionBinder.Bind<FinishBattleSignal>().ToSingleton();
			injectionBinder.Bind<PopupResultSignal>().ToSingleton();
			injectionBinder.Bind<PopupDungeonInfoSignal>().ToSingleton();
			injectionBinder.Bind<UpdateUserResourcesSignal>().ToSingleton();
			injectionBinder.Bind<AddBossIDSignal>().ToSingleton();
			injectionBinder.Bind<ConsumeCoinSignal>().ToSingleton();
			injectionBinder.Bind<ChangeBattleSceneFinishSignal>().ToSingleton();
			injectionBinder.Bind<OnClickInventoryTabSignal>().ToSingleton();
			injectionBinder.Bind<ChangeInventoryTabSignal>().ToSingleton();
			injectionBinder.Bind<ChangeEquipmentInventoryTabSignal>().ToSingleton();
			injectionBinder.Bind<ShowCraftEquipmentViewSignal>().ToSingleton();
			injectionBinder.Bind<OnSummonMemberSignal>().ToSingleton();
			injectionBinder.Bind<StartSignalPart2>().ToSingleton();
			injectionBinder.Bind<QuickMoveToFloorSignal>().ToSingleton();
			injectionBinder.Bind<ChangeHeroBookTabSignal>().ToSingleton();
			injectionBinder.Bind<ChangeScenarioModeSignal>().ToSingleton();
			injectionBinder.Bind<OnRemoveMessageSignal>().ToSingleton();
			injectionBinder.Bind<OnStopReadMessageSignal>().ToSingleton();
			injectionBinder.Bind<OnReadMessageFailSignal>().ToSingleton();
			injectionBinder.Bind<SelectHeroZoomIn>().ToSingleton();
			injectionBinder.Bind<SelectHeroDragEndSignal>().ToSingleton();
			injectionBinder.Bind<SelectHeroZoomOut>().ToSingleton();
			injectionBinder.Bind<OnChangeDaySignal>().ToSingleton();
			injectionBinder.Bind<OnHeroDismissAllSuccessSignal>().ToSingleton();
			injectionBinder.Bind<ReshowHeroPreviewInBookSignal>().ToSingleton();
			injectionBinder.Bind<HideStarChestRewardPopupSignal>().ToSingleton();
			// These friend signals carry their full namespace because rot.main.signals.friend is
			// not among the using directives. They are still plain shared singletons like the rest
			// of the block.
			injectionBinder.Bind<rot.main.signals.friend.UpdateNewFriendSuggestSignal>().ToSingleton();
			injectionBinder.Bind<rot.main.signals.friend.RemoveFriendRequestViewSignal>().ToSingleton();
			injectionBinder.Bind<rot.main.signals.friend.SendCloverSuccesSignal>().ToSingleton();
			injectionBinder.Bind<rot.main.signals.friend.RemoveGameFriendViewSignal>().ToSingleton();
			injectionBinder.Bind<rot.main.signals.friend.ReshowMainVisitSignal>().ToSingleton();
			injectionBinder.Bind<rot.main.signals.friend.ChangeHeroViewSignal>().ToSingleton();
			// No command is bound to these Hide… signals. A dispatch has effect only if some
			// mediator or command has injected the shared instance and added a listener, so a
			// popup reacts only while its listener is attached.
			injectionBinder.Bind<HideHeroInfoPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideHeroUpgradePopupSignal>().ToSingleton();
			injectionBinder.Bind<HideHeroAndItemPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideEquipmentInfoPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideBattleMenuPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideCampaignMenuPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideArenaFormationPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideWorldMapSignal>().ToSingleton();
			injectionBinder.Bind<ReShowWorldMapSignal>().ToSingleton();
			injectionBinder.Bind<MoveToWorldMapRegion>().ToSingleton();
			injectionBinder.Bind<WorldMapChangeRegionSignal>().ToSingleton();
			injectionBinder.Bind<SaveInventoryScrollPointSignal>().ToSingleton();
			// Being a singleton, OnReceiveResponseSignal has one instance for the whole context,
			// so every listener added through injection hears every dispatch, whoever dispatches
			// it.
			injectionBinder.Bind<OnReceiveResponseSignal>().ToSingleton();
			injectionBinder.Bind<ReshowHeroBookSignal>().ToSingleton();
			injectionBinder.Bind<UpdateOfflineModeLogSignal>().ToSingleton();
			injectionBinder.Bind<ReshowTowerOfDevilUiSignal>().ToSingleton();
			injectionBinder.Bind<HideSelectServerPopupSignal>().ToSingleton();
			injectionBinder.Bind<AddHeroUpgradeMaterialSignal>().ToSingleton();
			injectionBinder.Bind<RemoveHeroUpgradeMaterialSignal>().ToSingleton();
			injectionBinder.Bind<ClickUpgradeSignal>().ToSingleton();
			injectionBinder.Bind<AddCombineMaterialSignal>().ToSingleton();
			injectionBinder.Bind<HideCombinePopupSignal>().ToSingleton();
			injectionBinder.Bind<AddHeroToTeamSignal>().ToSingleton();
			injectionBinder.Bind<SwapHeroInTeamSignal>().ToSingleton();
			injectionBinder.Bind<CancelAddHeroToTeamSignal>().ToSingleton();
			injectionBinder.Bind<DismissHeroSignal>().ToSingleton();
			injectionBinder.Bind<DismissHeroInArenaSignal>().ToSingleton();
			// Unlike its neighbours, this interface binding has no ToSingleton. Each injection of
			// IUserDataSource builds a new UserDataConfigSource, so state held by one injectee's
			// copy is not visible to another.
			injectionBinder.Bind <IUserDataSource>().To<UserDataConfigSource>();
			injectionBinder.Bind<ChangeToDFloorSignal>().ToSingleton();
			injectionBinder.Bind<ChangeToDTowerSignal>().ToSingleton();
			injectionBinder.Bind<OnBattleReadySignal>().ToSingleton();
			injectionBinder.Bind<ShowCamVictoryLeaderSignal>().ToSingleton();
			injectionBinder.Bind<ShowCamVictoryOnLeaderSignal>().ToSingleton();
			injectionBinder.Bind<FlashWarningMaskSignal>().ToSingleton();
			injectionBinder.Bind<OnApplyCCSignal>().ToSingleton();
			injectionBinder.Bind<OnRemoveCCSignal>().ToSingleton();
			injectionBinder.Bind<OnUnsummonSignal>().ToSingleton();
			injectionBinder.Bind<UpdateLeaderBoardSignal>().ToSingleton();
			injectionBinder.Bind<UpdateCurrentLeaderBoardSignal>().ToSingleton();
			// The three LoadLevel… signals are singletons, so whoever dispatches progress,
			// asset-name or completion updates and whoever listens for them share the same
			// instances across scenes loaded within this context.
			injectionBinder.Bind<LoadLevelCompletedSignal>().ToSingleton();
			injectionBinder.Bind<LoadLevelUpdateProgressSignal>().ToSingleton();
			injectionBinder.Bind<LoadLevelAssetNameSignal>().ToSingleton();
			injectionBinder.Bind<SetupPvPResultSignal>().ToSingleton();
			injectionBinder.Bind<RefreshPvpGameSpeedSignal>().ToSingleton();
			injectionBinder.Bind<SetupSecondArenaResultSignal>().ToSingleton();
			injectionBinder.Bind<MineProducedUpdateSignal>().ToSingleton();
			injectionBinder.Bind<ReshowOflineModePopupsignal>().ToSingleton();
			injectionBinder.Bind<FadeSceneSignal>().ToSingleton();
			injectionBinder.Bind<FlashScreenSignal>().ToSingleton();
			injectionBinder.Bind<UITriggerStartEffectSignal>().ToSingleton();	
			injectionBinder.Bind<UITriggerBossEffectSignal>().ToSingleton();
			injectionBinder.Bind<ReShowMovePartcleLoopOnPathSignal>().ToSingleton();
			injectionBinder.Bind<TowerReceiveRewardSignal>().ToSingleton();
			injectionBinder.Bind<TowerReceiveShardSignal>().ToSingleton();
			injectionBinder.Bind<ReShowCrusadeMapSignal>().ToSingleton();
			injectionBinder.Bind<OnBuyLuckyCoinSuccessSignal>().ToSingleton();
			
			// The difficulty, language and result-animation signals are bound the same way. Adding
			// a listener-only signal means adding one more ToSingleton line here; leaving it out
			// gives each injectee its own unconnected instance.
			injectionBinder.Bind<UpdateWorldMapDifficultySignal>().ToSingleton();
			injectionBinder.Bind<OnChangeLaguageSettingSignal>().ToSingleton();
			injectionBinder.Bind<OnRefreshLanguageSettingUISignal>().ToSingleton();
			injectionBinder.Bind<OnResultTitleAnimEndSignal>().ToSingleton();
			injectionBinder.Bind<OnShowResultHeroExpSignal>().ToSingleton();
			
			//commands
			commandBinder.Bind<StartSignal>()
				.InSequence()
				.To<InitRoutineRunnerCmd>()
				.To<InitLoggerCmd>()
				.To<InitGameEngineCmd>()
				.To<InitSignalManagerCmd>()
				.To<InitLocalizationCmd>()
				.To<InitStaticDataCommand>()
				.To<InitPopupBackManagerCmd>()
				.To<InitAssetMgrCmd>()
				.To<InitDataManager>()
				.To<InitStateMachineCmd>()
				.To<InitDungeonDataCmd>()
				.To<InitGameSceneDataCmd>()
				.To<InitCacheDataCmd>()
				.To<NetworkConfigCommand>()
				.To<InitSettingCmd>()
				.To<InitOverrideEffectCmd>()
			;

			//tutorial
			commandBinder.Bind<FinishSetupTowerTutorialSignal>().To<FinishSetupTowerTutorialCmd>();
			
			// Each scene-finished signal runs its scene's load command and only then
			// UpdateLoadingProgressCompletedCmd. InSequence holds the second command until the
			// first finishes or releases, so a load that retains and finishes later is still
			// complete before progress is marked done. The StartSignal chain above uses the same
			// rule across its sixteen init steps, which therefore run strictly in the listed
			// order. InitSettingCmd runs there, again after config download, and on
			// InitSettingSignal.
			commandBinder.Bind<FinishLoadSceneMainSinal>()
				.InSequence()
				.To<MainSceneLoadMapAndModelCmd>()
				.To<UpdateLoadingProgressCompletedCmd>(); 

			// Same two-step shape as the main-scene chain, with the select-hero scene's load
			// command first. The progress step waits for it.
			commandBinder.Bind<FinishLoadSelectHeroSceneSignal>()
				.InSequence()
				.To<SelectHeroLoadMapAndModelCmd>()
				.To<UpdateLoadingProgressCompletedCmd>();

			// Same shape for the visit scene: VisitSceneLoadModelCmd has to finish or release
			// before UpdateLoadingProgressCompletedCmd starts.
			commandBinder.Bind<FinishLoadSceneVisitSignal>()
				.InSequence()
				.To<VisitSceneLoadModelCmd>()
				.To<UpdateLoadingProgressCompletedCmd>();
			
			// Builds a battle from nothing, using the skeleton the later full battle chains
			// repeat. It starts with the entity world, templates and camera shaker, then scene
			// data, LoadMapCmd and a mode-specific map-and-character load. Pools, cooldowns, agent
			// reset, pathfinding, environment and RVO setup follow, then CheckReleaseSequenceCmd,
			// systems, interface and camera. UpdateLoadingProgressCompletedCmd and BattleReadyCmd
			// come last. Each step waits for the previous one, and a failing step stops the rest.
			// Among the start chains, only this one adds InitDungeonMysticChestCmd and
			// SpawnDungeonMysticChestCmd.
			commandBinder.Bind<StartBattleArenaSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<ScenarioLoadMapAndCharacterCmd>()
				.To<InitDungeonObjectPoolCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitDungeonCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitDungeonMysticChestCmd>()
				.To<ChangeBattleSceneCmd>()
				.To<InitSwapperCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitBattleArenaCmd>()
				.To<InitDungeonSystemCmd>()
				.To<InitInterfaceCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<SetupCamStartBattleCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<SpawnDungeonMysticChestCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
				
			// Follows the arena chain up to InitBattleArenaCmd, without the mystic-chest steps. It
			// then runs InitDailyBossSystemCmd and InitDailyBossInterfaceCmd where the arena runs
			// InitDungeonSystemCmd and InitInterfaceCmd. The temporary-reward, camera,
			// scene-finish, progress and battle-ready steps follow in the same order as the arena.
			commandBinder.Bind<StartDailyDungeonSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<ScenarioLoadMapAndCharacterCmd>()
				.To<InitDungeonObjectPoolCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitDungeonCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<ChangeBattleSceneCmd>()
				.To<InitSwapperCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitBattleArenaCmd>()
				.To<InitDailyBossSystemCmd>()
				.To<InitDailyBossInterfaceCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<SetupCamStartBattleCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
			
			// Same order as the daily-boss chain, except that InitTeamCdCmd fills the cooldown
			// slot instead of InitDungeonCdCmd. The tutorial system and interface commands take
			// the mode-specific slots.
			commandBinder.Bind<StartTutorialDungeonSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<ScenarioLoadMapAndCharacterCmd>()
				.To<InitDungeonObjectPoolCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitTeamCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<ChangeBattleSceneCmd>()
				.To<InitSwapperCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitBattleArenaCmd>()
				.To<InitTutorialDungeonSystemCmd>()
				.To<InitTutDungeonInterfaceCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<SetupCamStartBattleCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
			
			// The PvP-style shape, which the cave and crusade chains share. InitPvpDungeonDataCmd
			// replaces GoToNextDungeonSceneCmd, the Pvp pool, damage manager and cooldown commands
			// are used, and there is no SetupBattleFieldCmd or SetupLeaderCmd.
			// InitPvpBattleSceneCmd runs before CheckReleaseSequenceCmd. InitDratatoRandomCmd and
			// FinishInitPvpSceneCmd close the setup. This family has no ChangeBattleSceneFinishCmd
			// or camera step, and this chain has no temporary-reward step.
			commandBinder.Bind<EnterPvPArenaSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<InitPvpDungeonDataCmd>()
				.To<LoadMapCmd>()
				.To<PvPLoadMapAndCharacterCmd>()
				.To<InitPvpObjectPoolCmd>()
				.To<InitPvpDamageManagerCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitPvpCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<InitPvpBattleSceneCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitPvpSystemsCmd>()
				.To<InitPvpInterfaceCmd>()
				.To<InitDratatoRandomCmd>()
				.To<FinishInitPvpSceneCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();

			// PvP-style shape with the offline-dungeon data, mining map load and cave systems and
			// interface. Unlike the PvP and crusade chains it also runs
			// InitTemporaryCollectedRewardCmd, after FinishInitPvpSceneCmd and before the progress
			// step.
			commandBinder.Bind<EnterCaveBattleArenaSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<InitOfflineDungeonDataCmd>()
				.To<LoadMapCmd>()
				.To<MiningLoadMapAndCharacterCmd>()
				.To<InitPvpObjectPoolCmd>()
				.To<InitPvpDamageManagerCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitPvpCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<InitPvpBattleSceneCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitCaveBattleSystemsCmd>()
				.To<InitCaveBattleInterfaceCmd>()
				.To<InitDratatoRandomCmd>()
				.To<FinishInitPvpSceneCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();

			// PvP-style shape with crusade data, map load, systems and interface. Like the PvP
			// chain, it has no temporary-reward step.
			commandBinder.Bind<EnterCrusadeBattleSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<InitCrusadeDungeonDataCmd>()
				.To<LoadMapCmd>()
				.To<CrusadeLoadMapAndCharacterCmd>()
				.To<InitPvpObjectPoolCmd>()
				.To<InitPvpDamageManagerCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitPvpCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<InitPvpBattleSceneCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitCrusadeSystemsCmd>()
				.To<InitCrusadeInterfaceCmd>()
				.To<InitDratatoRandomCmd>()
				.To<FinishInitPvpSceneCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
			
			// Scenario-style shape with InitTeamCdCmd as the cooldown step.
			// InitTowerBattleSceneCmd stands where other scenario chains run ChangeBattleSceneCmd,
			// and there is no InitSwapperCmd. SetupTowerCamCmd is the camera step.
			// InitTemporaryCollectedRewardCmd comes after the camera step, just before
			// ChangeBattleSceneFinishCmd, not before it as in the arena chain.
			commandBinder.Bind<EnterTowerArenaSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<TowerLoadMapAndCharacterCmd>()
				.To<InitDungeonObjectPoolCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitTeamCdCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitTowerBattleSceneCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitBattleArenaCmd>()
				.To<InitTowerSystemCmd>()
				.To<InitTowerInterfaceCmd>()
				.To<SetupTowerCamCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
			
			// Only three steps. Unlike the full battle chains, it creates no entity world, loads
			// no map and runs neither the progress step nor BattleReadyCmd. Nothing in this chain
			// sets up a scene for the tutorial camera.
			commandBinder.Bind<EnterTowerTutorialSignal>()
				.InSequence()
				.To<InitCamShakerCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<SetupTowerTutorialCamCmd>();
			
			// Scenario-style shape with InitDefenseCooldownCmd in the cooldown slot and
			// InitDefeseBattleSceneCmd after CheckReleaseSequenceCmd. There is no InitSwapperCmd,
			// and SetupDefenseCamCmd is the camera step. As in the tower chain, the
			// temporary-reward step follows the camera step.
			commandBinder.Bind<StartDefenseDungeonSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<ScenarioLoadMapAndCharacterCmd>()
				.To<InitDungeonObjectPoolCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitDefenseCooldownCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitDefeseBattleSceneCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitBattleArenaCmd>()
				.To<InitDefenseModeSystemCmd>()
				.To<InitDefenseModeInterfaceCmd>()
				.To<SetupDefenseCamCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
			
			// Scenario-style shape with the guild cooldown, battle-scene, system and interface
			// steps. It keeps InitSwapperCmd, and SetupGuildBossCmd runs after the interface.
			// SetupGuildDungeonCamCmd therefore starts only once boss setup has finished or
			// released.
			commandBinder.Bind<StartGuildDungeonSignal>()
				.InSequence()
				.To<InitEntityWorldCmd>()
				.To<InitTemplateCmd>()
				.To<InitCamShakerCmd>()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<ScenarioLoadMapAndCharacterCmd>()
				.To<InitDungeonObjectPoolCmd>()
				.To<InitCooldownManagerCmd>()
				.To<InitGuildDungeonCooldownCmd>()
				.To<ResetAgentsCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<InitGuildBattleSceneCmd>()
				.To<InitSwapperCmd>()
				.To<InitBattleSceneSystemsCmd>()
				.To<InitBattleArenaCmd>()
				.To<InitGuildDungeonSystemCmd>()
				.To<InitGuildDungeonInterfaceCmd>()
				.To<SetupGuildBossCmd>()
				.To<SetupGuildDungeonCamCmd>()
				.To<InitTemporaryCollectedRewardCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<UpdateLoadingProgressCompletedCmd>()
				.To<BattleReadyCmd>();
			
			// Creates no entity world, templates, pools or cooldowns, so it relies on those
			// already set up by a start chain. It reruns only map, pathfinding, environment,
			// field, RVO and leader setup before ChangeBattleSceneCmd. Like the arena chain it
			// spawns the mystic chest after ChangeBattleSceneFinishCmd. There is no progress step,
			// only BattleReadyCmd at the end.
			commandBinder.Bind<ChangeBattleSceneSignal>()
				.InSequence()
				.To<GoToNextDungeonSceneCmd>()
				.To<LoadMapCmd>()
				.To<SetupPathFindingCmd>()
				.To<SetupBattleEnvironmentCmd>()
				.To<SetupBattleFieldCmd>()
				.To<SetupRvoSimulatorCmd>()
				.To<SetupLeaderCmd>()
				.To<CheckReleaseSequenceCmd>()
				.To<ChangeBattleSceneCmd>()
				.To<ChangeBattleSceneFinishCmd>()
				.To<SpawnDungeonMysticChestCmd>()
				.To<BattleReadyCmd>();

			// Two steps: ChangeTowerWaveCmd starts only after GoToNextDungeonSceneCmd finishes. No
			// map reload or battle-ready step runs between waves.
			commandBinder.Bind<GotoNextTowerWaveSignal>()
				.InSequence()
				.To<GoToNextDungeonSceneCmd>()
				.To<ChangeTowerWaveCmd>();
			
			// Same two-step pattern as the tower waves, ending in ChangeDefenseWaveCmd instead.
			commandBinder.Bind<GotoNextDefenseWaveSignal>()
				.InSequence()
				.To<GoToNextDungeonSceneCmd>()
				.To<ChangeDefenseWaveCmd>();
			
			// Without InSequence, the four commands are started one after another in a single
			// pass. None waits for an earlier one that retains, so the clear steps can begin
			// before ExitBattleCmd has finished asynchronous work.
			commandBinder.Bind<ExitBattleSceneSignal>()
				.To<ExitBattleCmd>()
				.To<ClearEnityWorldCmd>()
				.To<ClearBattleFieldCmd>()
				.To<ClearSwapperEntityCmd>();
			
			// Also not sequenced: InitMapEditorCmd is started right after InitEntityWorldCmd,
			// whether or not that command has released.
			commandBinder.Bind<OpenMapEditorSignal>()
				.To<InitEntityWorldCmd>()
				.To<InitMapEditorCmd>();
			
			// Not sequenced: RewardGenerationCmd starts right after LoadDungeonDataCmd in the same
			// dispatch, without waiting for it to release.
			commandBinder.Bind<LoadDungeonDataSignal>()
				.To<LoadDungeonDataCmd>()
				.To<RewardGenerationCmd>();
			
			// Single-command mappings from here on. Each dispatch creates a new instance of the
			// bound command and injects the signal's arguments into it. Binding a signal in
			// commandBinder also makes that signal injectable, which is why these signals need no
			// ToSingleton line.
			commandBinder.Bind<UserSyncGoldSignal>().To<UserSyncGoldCmd>();
			
			commandBinder.Bind<UnlockNextFloorSignal>().To<UnlockNextFloorCmd>();
			
			commandBinder.Bind<UserSyncGemSignal>().To<UserSyncGemCmd>();
			
			commandBinder.Bind<SavePlayFloorSignal>().To<SavePlayFloorCmd>();
			
			commandBinder.Bind<UserSetExpSignal>().To<UserSetExpCmd>();

			commandBinder.Bind<UserLevelUpSignal>().To<UserLevelUpCmd>();

			// FinishGetUserDataSignal, ReLoginSignal and LogoutSignal each run one command per
			// dispatch. Dispatching any of them twice runs its command twice.
			commandBinder.Bind<FinishGetUserDataSignal>().To<FinishGetUserDataCmd>();

			commandBinder.Bind<ReLoginSignal>().To<ReLoginCmd>();

			commandBinder.Bind<LogoutSignal>().To<LogoutCmd>();

			commandBinder.Bind<LoginRequirementCompleteSignal>().To<LoginRequirementCompleteCmd>();

			commandBinder.Bind<OnSwitchThemeSignal>().To<OnSwitchThemeCommand>();

			commandBinder.Bind<OnSwitchThemeStatusSignal>().To<OnSwitchThemeStatusCmd>();
			
			// Sequenced so InitSettingCmd starts only after FinishDownloadConfigCmd has finished,
			// so it runs with whatever that command stored.
			commandBinder.Bind<FinishDownloadConfigSignal>().InSequence()
				.To<FinishDownloadConfigCmd>()
				.To<InitSettingCmd>();

			commandBinder.Bind<SummonMemberSignal>().To<SummonMemberComand>();

			commandBinder.Bind<SpawnEnemySignal>().To<SpawnEnemyCmd>();

			commandBinder.Bind<PauseBattleSignal>().To<PauseBattleCmd>();
			
			commandBinder.Bind<PauseGameTimeSignal> ().To<PauseGameTimeCmd> ();
			
			commandBinder.Bind<ReviveLeaderSignal>().To<ReviveLeaderCmd>();

			commandBinder.Bind<DisableAISignal>().To<DisableAICmd>();

			commandBinder.Bind<SwapHeroSignal>().To<SwapHeroCmd>();

			commandBinder.Bind<DropGoldSignal>().To<DropGoldCmd>();

			commandBinder.Bind<DropExpSignal>().To<DropExpCmd>();

			commandBinder.Bind<ScaleGraySignal>().To<GrayScaleCmd>();

			commandBinder.Bind<KillAllEnemySignal>().To<KillAllEnemyCmd>();
			
			commandBinder.Bind<TrapSignal>().To<TrapCmd>();

			commandBinder.Bind<ShakeCameraSignal>().To<ShakeCameraCmd>();

			commandBinder.Bind<DisableCamFollowSignal>().To<DisableCamFollowCmd>();

			commandBinder.Bind<FocusSkillSignal>().To<CameraFocusSkillCmd>();

			commandBinder.Bind<SetupCamPosOnLeaderSignal>().To<SetupCamPosOnLeaderCmd>();

			commandBinder.Bind<PlayVictoryAnimForTeamSignal>().To<PlayVictoryAnimForTeamCmd>();
			
			commandBinder.Bind<DecayBossCorpseSignal>().To<DecayBossCorpseCmd>();
			
			commandBinder.Bind<RetainSequenceByLoadModelSignal>().To<RetainSequenceByLoadModelCmd>();

			commandBinder.Bind<PlayDeadEffectForFinalBossSignal>().To<PlayDeadEffectForFinalBossCmd>();

			commandBinder.Bind<SaveMapSignal>().To<SaveMapCmd>();

			// The same LoadMapCmd is also a step in every full battle chain above and in
			// ChangeBattleSceneSignal, so a change to it affects all of those paths as well as
			// this direct mapping.
			commandBinder.Bind<LoadMapSignal>().To<LoadMapCmd>();

			commandBinder.Bind<ChangeGameModeSignal>().To<ChangeGameModeCmd>();

			// The command bound here is named differently from its signal, so when tracing a
			// PopupRewardSignal dispatch, look for ReceiveVictoryRewardCmd.
			commandBinder.Bind<PopupRewardSignal>().To<ReceiveVictoryRewardCmd>();

			commandBinder.Bind<AddRewardToInventorySignal> ().To<AddRewardToInventoryCmd> ();
			
			commandBinder.Bind<SaveLoginDataSignal>().To<SaveLoginDataCmd>();

			commandBinder.Bind<AddItemToInventorySignal>().To<AddItemToInventoryCmd>();

			commandBinder.Bind<ClaimTowerRewardSignal>().To<ClaimTowerRewardCmd>();

			// The tower-of-devil request and its callback are separate signals with separate
			// commands. Nothing in these bindings runs the callback command after the request
			// command.
			commandBinder.Bind<SendStartTowerOfDevilRequest>().To<SendStartTowerOfDevilRequestCmd>();
			
			commandBinder.Bind<StartTowerOfDevilRequestCallBack>().To<StartTowerOfDevilRequestCallBackCmd>();
			
			commandBinder.Bind<SendDevilAcquiredRequest>().To<SendDevilAcquiredRequestCmd>();
			
			commandBinder.Bind<FinishTowerBattleSignal>().To<FinishTowerBattleCmd>();
			
			commandBinder.Bind<SetupFinalBossSignal>().To<SetupFinalBossCmd>();

			commandBinder.Bind<OnFinishChangeSceneSignal>().To<OnFinishChangeSceneCmd>();
			
			// OpenTeamEditorSignal runs InitTeamEditorCmd. The signal and command names differ, so
			// search by the command when tracing.
			commandBinder.Bind<OpenTeamEditorSignal>().To<InitTeamEditorCmd>();

			commandBinder.Bind<LoadSceneTeamEditorSignal>().To<LoadSceneTeamEditorCmd>();
			
			commandBinder.Bind<LoadSignInSceneSignal> ().To<LoadSignInSceneCmd> ();
			
			commandBinder.Bind<LoadSceneWordMapSignal> ().To<LoadSceneWorldMapCmd> ();

			commandBinder.Bind<LoadSceneCrusadeMapSignal>().To<LoadSceneCrusadeMapCmd>();
			
			commandBinder.Bind<LoadMainSceneSignal> ().To<LoadMainSceneCmd> ();
			
			commandBinder.Bind<LoadScenePvpSignal>().To<LoadPvpSceneCmd>();
			
			commandBinder.Bind<OpenLoadingScreenSignal>().To<OpenLoadingScreenCmd>();
			
			commandBinder.Bind<LoadSelectHeroSceneSignal>().To<LoadSelectHeroSceneCmd>();
			
			// This mapping runs only CacheStartPvpParameterCmd. Entry into the arena is bound
			// separately, to FinishSaveStartPvpDataSignal below.
			commandBinder.Bind<StartPvpRequestCallback>().To<CacheStartPvpParameterCmd>();
			
			// The command that closes every loading chain can also be triggered on its own through
			// this signal, outside any chain.
			commandBinder.Bind<UpdateLoadingProgressCompletedSignal>().To<UpdateLoadingProgressCompletedCmd>();
			
			// OpenLoadingScreenCmd is sequenced first, so GoToPvpArenaCmd starts only after the
			// loading screen command has finished or released.
			commandBinder.Bind<FinishSaveStartPvpDataSignal>().InSequence()
				.To<OpenLoadingScreenCmd>()
				.To<GoToPvpArenaCmd>();
			
			// Same ordering for nodes: GoToNodeCmd waits for OpenLoadingScreenCmd.
			commandBinder.Bind<GoToNodeSignal>().InSequence()
				.To<OpenLoadingScreenCmd>()
				.To<GoToNodeCmd>();

			// A one-step sequence that only opens the loading screen. The world-map load and
			// progress steps belong to FinishLoadWorldMapSignal below, not to this chain.
			commandBinder.Bind<OpenWorldmapByLoadingSignal>().InSequence()
				.To<OpenLoadingScreenCmd>(); 

			// Same load-then-progress shape as the other scene-finished chains, using the
			// world-map load command.
			commandBinder.Bind<FinishLoadWorldMapSignal>()
				.InSequence()
				.To<WorldMapLoadMapAndCharacterCmd>()
				.To<UpdateLoadingProgressCompletedCmd>();

			commandBinder.Bind<LoadTutorialDungeonSignal>().To<LoadTutorialDungeonCmd>();
			
			commandBinder.Bind<ChangeDungeonTeamIdSignal>().To<ChangeDungeonTeamIdCmd>();
			
			commandBinder.Bind<InstantiateTeamViewSignal>().To<InstantiateTeamViewCmd>();
			
			commandBinder.Bind<InitTeamDataSignal>().To<InitTeamDataCmd>();

			commandBinder.Bind<ShowTeamModifyMaskPopupSignal>().To<ShowModifyTeamMaskPopupCmd>();

			commandBinder.Bind<SelectMateSignal>().To<SelectMateCmd>();
			
			commandBinder.Bind<ResetSelectMateSignal>().To<ResetSelectMateCmd>();

			// InjectMainScreenSignal runs InjectMainScreenCmd. The popup mappings that follow each
			// run one command per dispatch.
			commandBinder.Bind<InjectMainScreenSignal>().To<InjectMainScreenCmd>();

			// The signal and command names differ here: ShowMainScreenPopupSignal runs
			// ShowMainPanelPopupCmd.
			commandBinder.Bind<ShowMainScreenPopupSignal>().To<ShowMainPanelPopupCmd>();

			commandBinder.Bind<ShowHeroInfoPopupSignal>().To<ShowHeroInfoPopupCmd>();

			commandBinder.Bind<ShowDungeonHeroInfoPopupSignal>().To<ShowDungeonHeroPopupCmd>();

			commandBinder.Bind<ShowInventoryPopupSignal>().To<ShowInventoryPoupCmd>();

			commandBinder.Bind<ShowHeroUpgradePopupSignal> ().To<ShowHeroUpgradePopupCmd> ();

			commandBinder.Bind<ShowConfirmPopupSignal>().To<ShowConfirmPopupCmd>();

			commandBinder.Bind<ShowUpgradeConfirmPopupSignal>().To<ShowUpgradeConfirmPopupCmd>();

			commandBinder.Bind<ShowHeroCombinePopupSignal>().To<ShowHeroCombinePopupCmd>();

			commandBinder.Bind<ShowErrorPopupSignal>().To<ShowErrorPopupCmd>();

			commandBinder.Bind<ShowCombineResultPopupSignal>().To<ShowCombineResultPopupCmd>();

			commandBinder.Bind<ShowHeroAndItemPopupSignal>().To<ShowHeroAndItemPopupCmd>();

			commandBinder.Bind<ShowChestShopPopupSignal>().To<ShowChestShopPopupCmd>();

			commandBinder.Bind<ShowAchievementPopupSignal>().To<ShowAchievementPopupCmd>();

			commandBinder.Bind<ShowMainQuestExtensionSignal>().To<ShowMainQuestExtensionCmd>();

			commandBinder.Bind<ShowDialogPopupSignal>().To<ShowDialogPopupCmd>();

			commandBinder.Bind<ShowMainQuestNotiPopupSignal>().To<ShowMainQuestNotiPopupCmd>();

			commandBinder.Bind<ShowCompleteMainQuestNotiPopupSignal>().To<ShowCompleteMainQuestNotiPopupCmd>();

			commandBinder.Bind<ShowHeroTeamMatePopupSignal>().To<ShowHeroTeamMateCmd>();

			commandBinder.Bind<ShowMateListMemberPopupSignal>().To<ShowMateListMemberPopupCmd>();

			commandBinder.Bind<ShowCombineConfirmPopupSignal>().To<ShowCombineConfirmPopupCmd>();

			// Two separate formation popup signals, each with its own command. Dispatching one
			// does not run the other.
			commandBinder.Bind<ShowArenaFormationPopupSignal>().To<ShowArenaFormationPopupCmd>();

			commandBinder.Bind<ShowCurrentArenaFormationPopupSignal>().To<ShowCurrentArenaFormationPopupCmd>();

			commandBinder.Bind<UpdateSecondArenaPersonalInfoSignal>().To<UpdateSecondArenaPersonalInfoCmd>();

			commandBinder.Bind<CheckingSeasonTimeSecondArenaSignal>().To<CheckingSeasonTimeSecondArenaCmd>();

			commandBinder.Bind<InstantiateUserResourcesPanelSignal>().To<InstantiateUserResourcesPanelCmd>();

			commandBinder.Bind<ShowBattleMenuPopupSignal>().To<ShowBattleMenuPopupCmd>();

			commandBinder.Bind<ShowCampaignMenuPopupSignal>().To<ShowCampaignMenuPopupCmd>();

			commandBinder.Bind<ShowTowerOfDevilUISignal>().To<ShowTowerOfDevilUICmd>();

			commandBinder.Bind<ShowDevilPiecePopupSignal>().To<ShowDevilPiecePopupCmd>();

			commandBinder.Bind<ShowCacheHeroInfoPopupSignal>().To<ShowCacheHeroInfoPopupCmd>();

			commandBinder.Bind<ShowEquipmentInfoPopupSignal>().To<ShowEquipmentInfoPopupCmd>();

			commandBinder.Bind<ShowMultiSellConfirmPopupSignal>().To<ShowMultiSellConfirmPopupCmd>();

			commandBinder.Bind<ShowEquipmentComparerPopupSignal>().To<ShowEquipmentComparerPopupCmd>();

			// Unlike the Hide… signals bound ToSingleton earlier, which only reach injected
			// listeners, this Hide signal runs HideEquipmentComparerPopupCmd on every dispatch.
			commandBinder.Bind<HideEquipmentComparerPopupSignal>().To<HideEquipmentComparerPopupCmd>();

			commandBinder.Bind<ShowEquipmentPopupSignal>().To<ShowEquipmentPopupCmd>();

			commandBinder.Bind<HideEquipEquipmentPopupSignal>().To<HideEquipEquipmentPopupCmd>();

			commandBinder.Bind<ShowChatPopupSignal>().To<ShowChatPopupCmd>();

			commandBinder.Bind<ShowDungeonBriefingPopupSignal>().To<ShowDungeonBriefingPopupCmd>();

			commandBinder.Bind<HideDungeonBriefingPopupSignal>().To<HideDungeonBriefingPopupCmd>();

			commandBinder.Bind<ShowUpgradeSuccessPopupSignal>().To<ShowUpgradeSuccessPopupCmd>();

			commandBinder.Bind<FinishUpgradeEffectSignal>().To<FinishUpgradeEffectCmd>();

			commandBinder.Bind<ShowHeroCombineScrollPopupSignal>().To<ShowHeroCombineScrollPopupCmd>();

			commandBinder.Bind<HideHeroCombineScrollPopupSignal>().To<HideHeroCombineScrollPopupCmd>();

			commandBinder.Bind<ShowCombineScrollInfoPopupSignal>().To<ShowCombineScrollInfoPopupCmd>();

			commandBinder.Bind<ShowFriendPopupSignal>().To<ShowFriendPopupCmd>();

			commandBinder.Bind<ShowMessagePopupSignal>().To<ShowMessagePopupCmd>();

			commandBinder.Bind<ShowStatisticsPopupSignal>().To<ShowStatisticsPopupCmd>();

			commandBinder.Bind<ShowItemReceivePopupSignal>().To<ShowItemReceivePopupCmd>();

			commandBinder.Bind<InstantiateTeamFormationSignal>().To<InstantiateTeamFormationCmd>();

			commandBinder.Bind<ShowSkillBaseInfoPopupSignal>().To<ShowSkillBaseInfoPopupCmd>();

			commandBinder.Bind<ShowEquipmentSimpleInfoPopupSignal>().To<ShowEquipmentSimpleInfoPopupCmd>();

			commandBinder.Bind<ShowWaitingResponsePopupSignal>().To<ShowWaitingResponsePopupCmd>();

			commandBinder.Bind<ShowCollectGiftPopupSignal>().To<ShowCollectGiftPopupCmd>();

			commandBinder.Bind<ShowOfflineModeLogPopupSignal>().To<ShowOfflineModeLogPopupCmd>();

			commandBinder.Bind<ShowVictoryCongratsPopupSignal>().To<ShowVictoryCongratsPopupCmd>();

			commandBinder.Bind<ShowSignInPopupSignal>().To<ShowSigninPopupCmd>();

			commandBinder.Bind<ShowArenaRulePopupSignal>().To<ShowArenaRulePopupCmd>();

			commandBinder.Bind<ShowRaidPreparationPopupSignal>().To<ShowRaidPreparationPopupCmd>();

			commandBinder.Bind<ShowRaidSuccessfulPopupSignal>().To<ShowRaidSuccessfulPopupCmd>();

			commandBinder.Bind<ShowSettingPopupSignal>().To<ShowSettingPopupCmd>();

			commandBinder.Bind<ShowSelectServerPopupSignal>().To<ShowSelectServerPopupCmd>();

			commandBinder.Bind<ShowWarningPopupSignal>().To<ShowWarningPopupCmd>();

			commandBinder.Bind<ShowInventoryExpansionPopupSignal>().To<ShowInventoryExpansionPopupCmd>();

			commandBinder.Bind<ShowKeyRecoveryInfoSignal>().To<ShowKeyRecoveryInfoCmd>();

			commandBinder.Bind<ShowHeroRankupPopupSignal>().To<ShowHeroRankupPopupCmd>();
			
			commandBinder.Bind<ShowRankupResultPopupSignal>().To<ShowRankupResultPopupCmd>();

			commandBinder.Bind<ShowScrollPlacePopupSignal>().To<ShowScrollPlacePopupCmd>();

			commandBinder.Bind<ShowHeroCombineResultPopupSignal>().To<ShowHeroCombineResultPopupCmd>();

			commandBinder.Bind<ShowEquipmentRankupResultPopupSignal>().To<ShowEquipmentRankupResultPopupCmd>();
			
			// PopupPauseSignal and PopupReviveSignal below run commands whose names start with
			// Show, so they need to be traced by the command name.
			commandBinder.Bind<PopupPauseSignal>().To<ShowPausePopupCmd>();

			commandBinder.Bind<ShowCrusadeIslandInfoPopupSignal>().To<ShowCrusadeIslandInfoPopupCmd>();

			commandBinder.Bind<ShowCrusadeOpenChestPopupSignal>().To<ShowCrusadeOpenChestPopupCmd>();

			commandBinder.Bind<PopupReviveSignal>().To<ShowReviveSelectionPopupCmd>();

			commandBinder.Bind<ShowChallengeFailedPopupSignal>().To<ShowChallengeFailedPopupCmd>();

			commandBinder.Bind<ShowDevilAcquireResultPopupSignal>().To<ShowDevilAcquireResultPopupCmd>();
			
			commandBinder.Bind<ShowHeroCombinePreparePopupSignal>().To<ShowHeroCombinePreparePopupCmd>();

			commandBinder.Bind<ShowSummonResultPopupSignal>().To<ShowSummonResultPopupCmd>();
			
			commandBinder.Bind<ShowHeroPreviewInBookPopupSignal>().To<ShowHeroPreviewInBookPopupCmd>();

			commandBinder.Bind<ShowBookPopupSignal>().To<ShowBookPopupCmd>();

			// The combine-check and scroll-select signals each run a single command per dispatch,
			// like the popup signals above.
			commandBinder.Bind<CheckCombineRequiredSignal> ().To<CheckCombineRequiredCmd> ();
			
			commandBinder.Bind<SelectCombineScrollSignal> ().To<SelectCombineScrollCmd> ();

			//network
			commandBinder.Bind<InitNetworkConnectionSignal>().To<InitNetworkConnectionCmd>();
			
			// Each connection and login event maps to exactly one command. For example, an
			// OnConnectionLostSignal dispatch runs only OnConnectionLostCommand from these
			// bindings.
			commandBinder.Bind<OnConnectionSignal>().To<OnConnectionCommand>();

			commandBinder.Bind<OnConnectionLostSignal>().To<OnConnectionLostCommand>();

			commandBinder.Bind<OnLoginSignal>().To<OnLoginCommand>();

			commandBinder.Bind<OnLoginErrorSignal>().To<OnLoginErrorCommand>();

			commandBinder.Bind<OnUserUpdateVariablesSignal>().To<OnUserUpdateVariablesCommand>();

			commandBinder.Bind<OnRoomJoinSignal>().To<OnRoomJoinCommand>();

			commandBinder.Bind<OnUserEnterRoomSignal>().To<OnUserEnterRoomCommand>();

			commandBinder.Bind<OnUserExitRoomSignal>().To<OnUserExitRoomCommand>();

			// OnExtensionResponseSignal runs OnExtensionResponseCommand, one instance per
			// dispatch, with the signal's arguments injected.
			commandBinder.Bind<OnExtensionResponseSignal>().To<OnExtensionResponseCommand>();

			commandBinder.Bind<SendLoginSignal>().To<SendLoginCommand>();

			// From here, most features bind three signals named Send…, On… and On…Status… (or
			// On…StatusReceived…), each to its own command. These are independent bindings, so
			// dispatching one never runs the others' commands from here. Any chaining between them
			// has to come from the commands themselves.
			commandBinder.Bind<SendScenarioBattleStartSignal>().To<SendScenarioBattleStartCommand>();

			commandBinder.Bind<OnScenarioBattleStartSignal>().To<OnScenarioBattleStartCommand>();

			commandBinder.Bind<OnScenarioBattleStartStatusReceivedSignal>().To<OnScenarioBattleStartStatusReceivedCommand>();
			
			commandBinder.Bind<SendScenarioBattleEndSignal>().To<SendScenarioBattleEndCommand>();

			commandBinder.Bind<OnScenarioBattleEndSignal>().To<OnScenarioBattleEndCommand>();

			commandBinder.Bind<OnScenarioBattleEndStatusReceivedSignal>().To<OnScenarioBattleEndStatusReceivedCommand>();

			commandBinder.Bind<SendScenarioReviveSignal>().To<SendScenarioReviveCommand>();

			commandBinder.Bind<OnScenarioReviveSignal>().To<OnScenarioReviveCommand>();

			commandBinder.Bind<OnScenarioReviveStatusReceivedSignal>().To<OnScenarioReviveStatusReceivedCommand>();

			// FinishDungeonBattleSignal and GoToHighestDungeonSignal are single mappings, not
			// sequences.
			commandBinder.Bind<FinishDungeonBattleSignal>().To<FinishDungeonBattleCmd>();
			
			commandBinder.Bind<GoToHighestDungeonSignal>().To<GoToHighestDungeonCmd>();

			commandBinder.Bind<SendSyvotoSignal> ().To<SendSyvotoCmd> ();

			// ReceiveSyvotoSignal pairs with the SendSyvotoSignal binding above. The command type
			// name is written in lower case as it stands.
			commandBinder.Bind<ReceiveSyvotoSignal> ().To<receiveSyvotoCmd> ();

			commandBinder.Bind<SendScenarioEliteStartRequestSignal> ().To<SendScenarioEliteStartRequestCmd> ();

			commandBinder.Bind<OnScenarioEliteStartReceivedSignal> ().To<OnScenarioEliteStartReceivedCommand> ();

			// The elite end signals run commands named …EndRequest… and …EndReceived…, not
			// …BattleEnd…, so search by the command name when tracing.
			commandBinder.Bind<SendScenarioEliteBattleEndSignal> ().To<SendScenarioEliteEndRequestCmd> ();

			commandBinder.Bind<OnScenarioEliteBattleEndSignal> ().To<OnScenarioEliteEndReceivedCmd> ();

			commandBinder.Bind<OnScenarioEliteStartStatusSignal> ().To<OnScenarioEliteStartStatusCmd> ();

			commandBinder.Bind<OnScenarioEliteEndStatusSignal> ().To<OnScenarioEliteEndStatusCmd> ();

			commandBinder.Bind<SendUsingRaidTicketRequestSignal> ().To<SendUsingRaidTicketRequestCmd> ();

			commandBinder.Bind<OnUsingRaidTicketReceivedSignal> ().To<OnUsingRaidTicketReceivedCmd> ();

			commandBinder.Bind<OnUseRaidTicketStatusSignal> ().To<OnUseRaidTicketStatusCommand> ();

			// The multiple-raid-ticket signals follow the same three-signal pattern as the single
			// raid ticket, each with its own commands.
			commandBinder.Bind<SendUseMultipleRaidTicketSignal> ().To<SendUseMultipleRaidTicketCommand> ();

			commandBinder.Bind<OnUseMultipleRaidTicketSignal> ().To<OnUseMultipleRaidTicketCommand> ();

			commandBinder.Bind<OnUseMultipleRaidTicketStatusSignal> ().To<OnUseMultipleRaidTicketStatusCommand> ();
			
			commandBinder.Bind<SendHeroAddSignal>().To<SendHeroAddCommand>();

			// The Quick… hero signals run their own commands, separate from the Send/On hero add,
			// switch and dismiss triples below.
			commandBinder.Bind<QuickHeroAddToTeamSignal>().To<QuickHeroAddToTeamCmd>();
			
			commandBinder.Bind<QuickHeroSwitchSIgnal>().To<QuickHeroSwitchCmd>();
			
			commandBinder.Bind<QuickHeroDismissSignal>().To<QuickHeroDismissCmd>();

			commandBinder.Bind<OnHeroAddSignal>().To<OnHeroAddCommand>();

			commandBinder.Bind<OnHeroAddStatusReceivedSignal>().To<OnHeroAddStatusReceivedCommand>();

			commandBinder.Bind<SendHeroDismissSignal>().To<SendHeroDismissCommand>();

			commandBinder.Bind<OnHeroDismissSignal>().To<OnHeroDismissCommand>();

			commandBinder.Bind<OnHeroDismissStatusReceivedSignal>().To<OnHeroDismissStatusReceivedCommand>();

			commandBinder.Bind<SendHeroSwitchSignal>().To<SendHeroSwitchCommand>();

			commandBinder.Bind<OnHeroSwitchSignal>().To<OnHeroSwitchCommand>();

			commandBinder.Bind<OnHeroSwitchStatusReceivedSignal>().To<OnHeroSwitchStatusReceivedCommand>();

			commandBinder.Bind<SendHeroUpdateTeamSignal>().To<SendHeroUpdateTeamCommand>();

			commandBinder.Bind<OnHeroUpdateTeamSignal>().To<OnHeroUpdateTeamCommand>();

			commandBinder.Bind<OnHeroUpdateTeamStatusReceivedSignal>().To<OnHeroUpdateTeamStatusReceivedCommand>();

			commandBinder.Bind<SendSellHeroRequestSignal>().To<SendSellHeroRequestCommand>();

			commandBinder.Bind<OnSellHeroReceivedSignal>().To<OnSellHeroReceivedCommand>();

			commandBinder.Bind<OnSellHeroStatusReceivedSignal>().To<OnSellHeroStatusReceivedCommand>();
			
			commandBinder.Bind<SendCombineHeroSignal>().To<SendCombineHeroCommand>();

			commandBinder.Bind<OnCombineHeroReceivedSignal>().To<OnCombineHeroReceivedCommand>();

			commandBinder.Bind<OnCombineHeroStatusReceivedSignal>().To<OnCombineHeroStatusReceivedCommand>();
			
			// DissmissAllSignal maps to DissmissAllCmd, spelled as the types are declared.
			commandBinder.Bind<DissmissAllSignal>().To<DissmissAllCmd>();

			commandBinder.Bind<SendHeroUnequipItemRequestSignal>().To<SendHeroUnequipItemRequestCommand>();

			commandBinder.Bind<OnHeroUnequipItemReceivedSignal>().To<OnHeroUnequipItemReceivedCommand>();

			commandBinder.Bind<OnHeroUnequipItemStatusReceivedSignal>().To<OnHeroUnequipItemStatusReceivedCommand>();

			commandBinder.Bind<SendHeroEquipItemSignal>().To<SendHeroEquipItemCommand>();

			commandBinder.Bind<OnHeroEquipItemSignal>().To<OnHeroEquipItemCommand>();

			commandBinder.Bind<OnHeroEquipItemStatusSignal>().To<OnHeroEquipItemStatusCommand>();

			commandBinder.Bind<SendHeroUpgradeSignal>().To<SendHeroUpgradeCommand>();

			commandBinder.Bind<OnHeroUpgradeSignal>().To<OnHeroUpgradeCommand>();

			commandBinder.Bind<OnHeroUpgradeStatusSignal>().To<OnHeroUpgradeStatusCommand>();

			commandBinder.Bind<SendTeamSelectSignal>().To<SendTeamSelectCommand>();

			commandBinder.Bind<OnTeamSelectSignal>().To<OnTeamSelectCommand>();

			commandBinder.Bind<OnTeamSelectStatusSignal>().To<OnTeamSelectStatusCommand>();

			commandBinder.Bind<SendHeroRankUpSignal>().To<SendHeroRankUpCommand>();

			commandBinder.Bind<OnHeroRankUpSignal>().To<OnHeroRankUpCommand>();

			commandBinder.Bind<OnHeroRankUpStatusSignal>().To<OnHeroRankUpStatusCommand>();
			
			// The hero disassemble popup signals are placed among the network triples but are
			// ordinary popup mappings.
			commandBinder.Bind<ShowHeroDisassemblePopupSignal>().To<ShowHeroDisassemblePopupCmd>();

			commandBinder.Bind<ShowHeroEquipmentUsingPopupSignal>().To<ShowHeroEquipmentUsingPopupCmd>();
			
			commandBinder.Bind<ShowHeroDisassembleSuccessPopupSignal>().To<ShowHeroDisassembleSuccessPopupCmd>();
			
			commandBinder.Bind<SendEquipmentSellSignal>().To<SendEquipmentSellCommand>();

			commandBinder.Bind<OnEquipmentSellSignal>().To<OnEquipmentSellCommand>();

			commandBinder.Bind<OnEquipmentSellStatusSignal>().To<OnEquipmentSellStatusCommand>();
			
			commandBinder.Bind<SendEquipmentEnhanceSignal>().To<SendEquipmentEnhanceCommand>();
			
			commandBinder.Bind<OnEquipmentEnhanceSignal>().To<OnEquipmentEnhanceCommand>();
			
			commandBinder.Bind<OnEquipmentEnhanceStatusSignal>().To<OnEquipmentEnhanceStatusCommand>();
			
			commandBinder.Bind<SendSellScrollSignal>().To<SendSellScrollCommand>();

			commandBinder.Bind<OnSellScrollSignal>().To<OnSellScrollCommand>();

			commandBinder.Bind<OnSellScrollStatusSignal>().To<OnSellScrollStatusCommand>();
			
			commandBinder.Bind<SendGetSwitchMatesSignal>().To<SendGetSwitchMatesCommand>();

			commandBinder.Bind<OnGetSwitchMatesSignal>().To<OnGetSwitchMatesCommand>();

			commandBinder.Bind<OnGetSwitchMatesStatusSignal>().To<OnGetSwitchMatesStatusCommand>();
			
			commandBinder.Bind<SendTowerStartSignal>().To<SendTowerStartCommand>();

			commandBinder.Bind<OnTowerStartSignal>().To<OnTowerStartCommand>();

			commandBinder.Bind<OnTowerStartStatusSignal>().To<OnTowerStartStatusCommand>();
			
			commandBinder.Bind<SendTowerEndSignal>().To<SendTowerEndCommand>();

			commandBinder.Bind<OnTowerEndSignal>().To<OnTowerEndCommand>();

			commandBinder.Bind<OnTowerEndStatusSignal>().To<OnTowerEndStatusCommand>();
			
			commandBinder.Bind<SendTowerAcquireHeroSignal>().To<SendTowerAcquireHeroCommand>();

			commandBinder.Bind<OnTowerAcquireHeroSignal>().To<OnTowerAcquireHeroCommand>();

			commandBinder.Bind<OnTowerAcquireHeroStatusSignal>().To<OnTowerAcquireHeroStatusCommand>();
			
			// Only the receive side of messages is bound here, with no Send…MessageReceived
			// counterpart. The read-message triple follows it.
			commandBinder.Bind<OnMessageReceivedSignal>().To<OnMessageReceivedCommand>();

			commandBinder.Bind<SendReadMessageSignal>().To<SendReadMessageCommand>();

			commandBinder.Bind<OnReadMessageSignal>().To<OnReadMessageCommand>();

			commandBinder.Bind<OnReadMessageStatusSignal>().To<OnReadMessageStatusCommand>();
			
			// ShowOfflineModePopupSignal and the gold-cave signals below each run one command per
			// dispatch.
			commandBinder.Bind<ShowOfflineModePopupSignal>().To<ShowOfflineModePopupCmd>();
			
			commandBinder.Bind<AddNewGoldCaveSignal> ().To<AddNewGoldCaveCmd> ();
			
			commandBinder.Bind<AddNewGoldCavePlunderSignal> ().To<AddNewGoldCavePlunderCmd> ();
			
			commandBinder.Bind<UpdateCaveArrowAndTittleSignal> ().To<UpdateCaveArrowAndTittleCmd> ();
			
			// The cave team-formation popup has both a show and a hide command. A
			// ReShowCaveTeamFormationPopupSignal mapping is bound further down.
			commandBinder.Bind<ShowCaveTeamFormationPopupSignal>().To<ShowCaveTeamFormationPopupCmd>();
			
			commandBinder.Bind<HideCaveTeamFormationPopupSignal>().To<HideCaveTeamFormationPopupCmd>();
			
			// A Send…-named signal here runs an On…-named command, so search for
			// OnCaveBattleStartSuccesCmd when tracing it.
			commandBinder.Bind<SendCaveBattleStartSuccessSgnal>().To<OnCaveBattleStartSuccesCmd>();
			
			// The command is written with its namespace, which selects the FinishCaveBattleCmd in
			// rot.command explicitly.
			commandBinder.Bind<FinishCaveBattleSignal>().To<rot.command.FinishCaveBattleCmd>();

			commandBinder.Bind<ShowMiningClaimRewardPopupSignal>().To<ShowMiningClaimRewardPopupCmd>();
			
			commandBinder.Bind<SendMiningStartSignal>().To<SendMiningStartCommand>();

			commandBinder.Bind<OnMiningStartSignal>().To<OnMiningStartCommand>();

			commandBinder.Bind<OnMiningStartStatusSignal>().To<OnMiningStartStatusCommand>();

			commandBinder.Bind<OnMiningUpdateSignal>().To<OnMiningUpdateCommand>();
			
			commandBinder.Bind<SendMiningClaimRewardSignal>().To<SendMiningClaimRewardCommand>();

			commandBinder.Bind<OnMiningClaimRewardSignal>().To<OnMiningClaimRewardCommand>();

			commandBinder.Bind<OnMiningClaimRewardStatusSignal>().To<OnMiningClaimRewardStatusCommand>();
			
			commandBinder.Bind<SendSearchTargetMineSignal>().To<SendSearchTargetMineCommand>();

			commandBinder.Bind<OnSearchTargetMineSignal>().To<OnSearchTargetMineCommand>();

			commandBinder.Bind<OnSearchTargetMineStatusSignal>().To<OnSearchTargetMineStatusCommand>();
			
			commandBinder.Bind<SendMineStartAttackSignal>().To<SendMineStartAttackCommand>();

			commandBinder.Bind<OnMineStartAttackSignal>().To<OnMineStartAttackCommand>();

			commandBinder.Bind<OnMineStartAttackStatusSignal>().To<OnMineStartAttackStatusCommand>();
			
			commandBinder.Bind<SendMineEndAttackSignal>().To<SendMineEndAttackCommand>();

			commandBinder.Bind<OnMineEndAttackSignal>().To<OnMineEndAttackCommand>();

			commandBinder.Bind<OnMineEndAttackStatusSignal>().To<OnMineEndAttackStatusCommand>();
			
			commandBinder.Bind<SendMiningFinishUpdateTeamMemberSignal>().To<SendMiningFinishUpdateTeamMemberCommand>();

			commandBinder.Bind<OnMiningFinishUpdateTeamMemberSignal>().To<OnMiningFinishUpdateTeamMemberCommand>();

			commandBinder.Bind<OnMiningFinishUpdateTeamMemberStatusSignal>().To<OnMiningFinishUpdateTeamMemberStatusCommand>();
			
			commandBinder.Bind<SendMiningReadDefenseRecordSignal>().To<SendMiningReadDefenseRecordCommand>();

			commandBinder.Bind<OnMiningReadDefenseRecordSignal>().To<OnMiningReadDefenseRecordCommand>();

			commandBinder.Bind<OnMiningReadDefenseRecordStatusSignal>().To<OnMiningReadDefenseRecordStatusCommand>();
			
			// The offline-mode record and rule popups map to their own commands, outside the
			// mining triples above.
			commandBinder.Bind<ShowReadOMRecordResultPopupSignal>().To<ShowReadOMRecordResultPopupCmd>();
			
			commandBinder.Bind<ShowOfflineModeRulePopupSignal>().To<ShowOfflinemodeRulePopupCmd>();

			commandBinder.Bind<ShowUserInfoPopupSignal>().To<ShowUserInfoPopupCmd>();

			commandBinder.Bind<ShowChangeNamePopupSignal>().To<ShowChangeNamePopupCmd>();
			
			commandBinder.Bind<SendBuyItemSignal>().To<SendBuyItemCommand>();
			
			commandBinder.Bind<OnBuyItemSignal>().To<OnBuyItemCommand>();
			
			commandBinder.Bind<OnBuyItemStatusSignal>().To<OnBuyItemStatusCommand>();

			// OnSecretShopAppearSignal has no Send counterpart bound here and runs only its own
			// command.
			commandBinder.Bind<OnSecretShopAppearSignal>().To<OnSecretShopAppearCommand>();
			
			
			// The tutorial leader-selection, progress and prepare-data features each use the
			// three-signal pattern.
			commandBinder.Bind<SendTutorialSelectLeaderSignal>().To<SendTutorialSelectLeaderCommand>();
			
			commandBinder.Bind<OnTutorialSelectLeaderSignal>().To<OnTutorialSelectLeaderCommand>();
			
			commandBinder.Bind<OnTutorialSelectLeaderStatusSignal>().To<OnTutorialSelectLeaderStatusCommand>();
			
			
			commandBinder.Bind<SendTutorialUpdateProgressSignal>().To<SendTutorialUpdateProgressCommand>();
			
			commandBinder.Bind<OnTutorialUpdateProgressSignal>().To<OnTutorialUpdateProgressCommand>();
			
			commandBinder.Bind<OnTutorialUpdateProgressStatusSignal>().To<OnTutorialUpdateProgressStatusCommand>();
			
			
			commandBinder.Bind<SendTutorialPrepareDataSignal>().To<SendTutorialPrepareDataCommand>();
			
			commandBinder.Bind<OnTutorialPrepareDataSignal>().To<OnTutorialPrepareDataCommand>();
			
			commandBinder.Bind<OnTutorialPrepareDataStatusSignal>().To<OnTutorialPrepareDataStatusCommand>();
			
			
			// The friend features below use the same three-signal pattern, one triple per request
			// type.
			commandBinder.Bind<SendFriendRequestSignal>().To<SendFriendRequestCommand>();
			
			commandBinder.Bind<OnFriendRequestSignal>().To<OnFriendRequestCommand>();
			
			commandBinder.Bind<OnFriendRequestStatusSignal>().To<OnFriendRequestStatusCommand>();
			

			commandBinder.Bind<SendResponseFriendRequestSignal>().To<SendResponseFriendRequestCommand>();
			
			commandBinder.Bind<OnResponseFriendRequestSignal>().To<OnResponseFriendRequestCommand>();
			
			commandBinder.Bind<OnResponseFriendRequestStatusSignal>().To<OnResponseFriendRequestStatusCommand>();
			

			commandBinder.Bind<SendUnfriendSignal>().To<SendUnfriendCommand>();
			
			commandBinder.Bind<OnUnfriendSignal>().To<OnUnfriendCommand>();
			
			commandBinder.Bind<OnUnfriendStatusSignal>().To<OnUnfriendStatusCommand>();
			

			commandBinder.Bind<SendCloverSignal>().To<SendCloverCommand>();
			
			commandBinder.Bind<OnSendCloverSignal>().To<OnSendCloverCommand>();
			
			commandBinder.Bind<OnSendCloverStatusSignal>().To<OnSendCloverStatusCommand>();
			

			commandBinder.Bind<SendSuggestFriendSignal>().To<SendSuggestFriendCommand>();
			
			commandBinder.Bind<OnSuggestFriendSignal>().To<OnSuggestFriendCommand>();
			
			commandBinder.Bind<OnSuggestFriendStatusSignal>().To<OnSuggestFriendStatusCommand>();
			

			commandBinder.Bind<SendSearchUserSignal>().To<SendSearchUserCommand>();
			
			commandBinder.Bind<OnSearchUserSignal>().To<OnSearchUserCommand>();
			
			commandBinder.Bind<OnSearchUserStatusSignal>().To<OnSearchUserStatusCommand>();
			

			commandBinder.Bind<SendReadUserDetailInfoSignal>().To<SendReadUserDetailInfoCommand>();
			
			commandBinder.Bind<OnReadUserDetailInfoSignal>().To<OnReadUserDetailInfoCommand>();
			
			commandBinder.Bind<OnReadUserDetailInfoStatusSignal>().To<OnReadUserDetailInfoStatusCommand>();
			

			// Incoming friend requests have a receive-only mapping with no Send or Status partner.
			commandBinder.Bind<OnReceiveFriendRequestSignal>().To<OnReceiveFriendRequestCmd>();
			

			// These friend signals are fully qualified for the same missing-using reason as the
			// friend signals bound earlier.
			commandBinder.Bind<rot.main.signals.friend.BackToFriendSceneSignal>().To<BackToFriendSceneCmd>();
			
			commandBinder.Bind<rot.main.signals.friend.VisitUserSignal>().To<VisitUserCmd>();
			
			commandBinder.Bind<rot.main.signals.friend.ShowFriendInventorySignal>().To<ShowFriendInventoryCmd>();
			
			commandBinder.Bind<rot.main.signals.friend.ShowVisitUserConfirmPopupSignal>().To<ShowVisitUserConfirmPopupCmd>();
			
			commandBinder.Bind<rot.main.signals.friend.ShowFriendInfoSignal>().To<ShowFriendInfoCmd>();
			
			// Listener-only chest-shop signals bound ToSingleton partway through the method.
			// Because injection is resolved later, their position here does not change behaviour.
			injectionBinder.Bind<OnRefreshChestShopSignal>().ToSingleton();
			injectionBinder.Bind<OnOpenDrawShopCardSignal>().ToSingleton();
			injectionBinder.Bind<OnDrawHighGradeCardSignal>().ToSingleton();

			// Each shop popup signal runs one Show… command.
			commandBinder.Bind<ShowGemShopPopupSignal>().To<ShowGemShopCmd>();
			
			commandBinder.Bind<ShowGoldShopPopupSignal>().To<ShowGoldShopCmd>();
			
			commandBinder.Bind<ShowKeyShopPopupSignal>().To<ShowKeyShopCmd>();
			
			commandBinder.Bind<ShowArenaShopPopupSignal>().To<ShowArenaShopCmd>();

			commandBinder.Bind<ShowSecretShopPopupSignal>().To<ShowSecretShopPopupCmd>();

			commandBinder.Bind<ShowCrusadeShopPopupSignal>().To<ShowCrusadeShopPopupCmd>();

			commandBinder.Bind<ShowCombineScrollBuyConfirmPopupSignal>().To<ShowCombineScrollBuyConfirmPopupCmd>();
			
			commandBinder.Bind<ShowEquipmentBuyConfirmPopupSignal>().To<ShowEquipmentBuyConfirmPopupCmd>();

			commandBinder.Bind<ShowHeroBuyConfirmPopupSignal>().To<ShowHeroBuyConfirmPopupCmd>();

			commandBinder.Bind<ShowCouponBuyConfirmPopupSignal>().To<ShowCouponBuyConfirmPopupCmd>();
			// ShowChestShopBoughtPopup has no Signal suffix but is bound like the other signals.
			commandBinder.Bind<ShowChestShopBoughtPopup>().To<ShowChestShopBoughtPopupCmd>();
			
			commandBinder.Bind<ShowDrawShopPopupSignal>().To<ShowDrawShopPopupCmd>();

			// Shows the draw shop through a separate command from the plain
			// ShowDrawShopPopupSignal mapping below.
			commandBinder.Bind<ShowDrawShopWithCheckTutorialSignal>().To<ShowDrawShopWithCheckTutorialcmd>();
			
			commandBinder.Bind<ShowResourcesShopPopupSignal>().To<ShowResourcesShopPopupCmd>();

			// When a DrawShopCardView or one of the other two views registers with the context,
			// Strange builds the bound mediator and attaches it to the view's object. The mediator
			// lives as long as that view.
			mediationBinder.Bind<DrawShopCardView>().To<DrawShopCardMediator>();
			mediationBinder.Bind<DrawShopBoughtPopup>().To<DrawShopBoughtMediator>();
			mediationBinder.Bind<NewDrawShopCardView>().To<NewDrawShopCardMediator>();
			
			// Level-up reward and level-up popup use separate signals, so one dispatch does not
			// trigger the other.
			commandBinder.Bind<OnLevelUpRewardSignal>().To<OnLevelUpRewardCommand>();

			commandBinder.Bind<ShowUserLevelUpPopupSignal>().To<ShowUserLevelUpPopupCmd>();
			
			// The hero-book read uses the three-signal pattern.
			commandBinder.Bind<SendReadHeroBookSignal>().To<SendReadHeroBookCommand>();
			
			commandBinder.Bind<OnReadHeroBookSignal>().To<OnReadHeroBookCommand>();
			
			commandBinder.Bind<OnReadHeroBookStatusSignal>().To<OnReadHeroBookStatusCommand>();

			// The analytics init and track signals each run one command.
			commandBinder.Bind<InitAnalyticsServiceSignal>().To<InitAnalyticsServiceCommand>();

			commandBinder.Bind<SendTrackSignal>().To<SendTrackCommand>();
			
			// The display-name change uses the three-signal pattern.
			commandBinder.Bind<SendChangeDisplayNameSignal>().To<SendChangeDisplayNameCommand>();
			
			commandBinder.Bind<OnChangeDisplayNameSignal>().To<OnChangeDisplayNameCommand>();
			
			commandBinder.Bind<OnChangeDisplayNameStatusSignal>().To<OnChangeDisplayNameStatusCommand>();
			

			// The room list, join, leave and public-message features each bind a Send, On and
			// On…Status signal to separate commands.
			commandBinder.Bind<SendRoomListSignal>().To<SendRoomListCommand>();
			
			commandBinder.Bind<OnRoomListSignal>().To<OnRoomListCommand>();
			
			commandBinder.Bind<OnRoomListStatusSignal>().To<OnRoomListStatusCommand>();
			

			commandBinder.Bind<SendJoinRoomSignal>().To<SendJoinRoomCommand>();
			
			commandBinder.Bind<OnJoinRoomSignal>().To<OnJoinRoomCommand>();
			
			commandBinder.Bind<OnJoinRoomStatusSignal>().To<OnJoinRoomStatusCommand>();
			

			commandBinder.Bind<SendLeaveRoomSignal>().To<SendLeaveRoomCommand>();
			
			commandBinder.Bind<OnLeaveRoomSignal>().To<OnLeaveRoomCommand>();
			
			commandBinder.Bind<OnLeaveRoomStatusSignal>().To<OnLeaveRoomStatusCommand>();
			

			commandBinder.Bind<SendPublicMessageSignal>().To<SendPublicMessageCommand>();
			
			commandBinder.Bind<OnPublicMessageSignal>().To<OnPublicMessageCommand>();
			
			commandBinder.Bind<OnPublicMessageStatusSignal>().To<OnPublicMessageStatusCommand>();
			

			// Config download has receive, send and error mappings. A separate …StatusReceived
			// mapping is bound further down.
			commandBinder.Bind<OnDownloadConfigReceivedSignal>().To<OnDownloadConfigReceivedCommand>();
			
			commandBinder.Bind<SendDownloadConfigRequestSignal>().To<SendDownloadConfigRequestCommand>();

			commandBinder.Bind<OnDownloadConfigErrorSignal>().To<OnDownloadConfigErrorCmd>();
			
			// QuickShowChestShopSignal runs its own command, apart from the
			// ShowChestShopPopupSignal mapping above.
			commandBinder.Bind<QuickShowChestShopSignal>().To<QuickShowChestShopCmd>();
			
			// Each shop kind binds its response signal to its own command, so a response for one
			// shop never runs another shop's command.
			commandBinder.Bind<ChestShopBuyRequestSignal>().To<ChestShopBuyRequestCommand>();
			commandBinder.Bind<ChestShopBuyRespondSignal>().To<OnChestShopBuyRespondCommand>();
			commandBinder.Bind<OnMerchantShopBuyRespondSignal>().To<OnMerchantBuyRespondCmd>();
			commandBinder.Bind<OnArenaShopBuyRespondSignal>().To<OnArenaShopBuyRespondCmd>();
			commandBinder.Bind<OnDefenseShopBuyResponseSignal>().To<OnDefenseShopBuyResponseCmd>();
			
			commandBinder.Bind<OnSecretShopBuyRespondSignal>().To<OnSecretShopBuyRespondCmd>();
			commandBinder.Bind<OnResetSecretShopRespondSignal>().To<OnResetSecretShopRespondCmd>();

			commandBinder.Bind<OnCrusadeShopBuyRespondSignal>().To<OnCrusadeShopBuyRespondCmd>();
			
			commandBinder.Bind<OnGoldShopBuyRespondSignal>().To<OnGoldShopBuyRespondCmd>();
			
			// IAP purchase, validation success and failure, and the delayed-result update are four
			// separate single-command mappings.
			commandBinder.Bind<BuyIAPSignal>().To<BuyIAPCmd>();
			
			commandBinder.Bind<OnIAPValidationSuccessSignal>().To<OnIAPValidationSuccessCmd>();
			
			commandBinder.Bind<OnIAPValidationFailSignal>().To<OnIAPValidationFailCmd>();
			
			commandBinder.Bind<UpdateResultDelayIAPSuccessSignal>().To<UpdateResultDelayIAPSuccessCmd>();

			// Achievement metric, reward, server-response and shortcut signals are single
			// mappings. The update and claim pairs below follow the On/On…Status pattern without a
			// Send signal.
			commandBinder.Bind<MetricAchievementSignal>().To<MetricAchievementCmd>();

			commandBinder.Bind<AchievementRewardReceivedSignal>().To<AchievementRewardReceivedCmd>();
			
			commandBinder.Bind<AchievementServerRespondSignal>().To<AchievementServerRespondCmd>();

			commandBinder.Bind<AchievementShortcutSignal>().To<AchievementShortcutCmd>();

			commandBinder.Bind<OnAchievementUpdateMetricSignal>().To<OnAchievementUpdateMetricCommand>();
			commandBinder.Bind<OnAchievementUpdateMetricStatusSignal>().To<OnAchievementUpdateMetricStatusCommand>();
			commandBinder.Bind<OnAchievementClaimSignal>().To<OnAchievementClaimCommand>();
			commandBinder.Bind<OnAchievementClaimStatusSignal>().To<OnAchievementClaimStatusCommand>();
			// PopulateAchievementFromUserDataSignal runs a single command.
			commandBinder.Bind<PopulateAchievementFromUserDataSignal>().To<PopulateAchievementFromUserDataCommand>();
			
			// The crusade start, end, treasure and reset features each use the three-signal
			// pattern.
			commandBinder.Bind<SendStartCrusadeSignal>().To <SendStartCrusadeCommand>();
			commandBinder.Bind<OnStartCrusadeSignal>().To<OnStartCrusadeCommand>();
			commandBinder.Bind<OnStartCrusadeStatusSignal>().To<OnStartCrusadeStatusCommand>();
			
			commandBinder.Bind<SendEndCrusadeSignal>().To <SendEndCrusadeCommand>();
			commandBinder.Bind<OnEndCrusadeSignal>().To<OnEndCrusadeCommand>();
			commandBinder.Bind<OnEndCrusadeStatusSignal>().To<OnEndCrusadeStatusCommand>();
			
			commandBinder.Bind<SendOpenCrusadeTreasureSignal> ().To  <SendOpenCrusadeTreasureCommand>();
			commandBinder.Bind<OnOpenCrusadeTreasureSignal>().To<OnOpenCrusadeTreasureCommand>();
			commandBinder.Bind<OnOpenCrusadeTreasureStatusSignal>().To<OnOpenCrusadeTreasureStatusCommand>();
			
			commandBinder.Bind<SendResetCrusadeSignal>().To<SendResetCrusadeCommand>();
			commandBinder.Bind<OnResetCrusadeSignal>().To<OnResetCrusadeCommand>();
			commandBinder.Bind<OnResetCrusadeStatusSignal>().To<OnResetCrusadeStatusCommand>();

			// OnNotifyNewCrusadeNodesSignal is notify-only, with no Send partner.
			commandBinder.Bind<OnNotifyNewCrusadeNodesSignal>().To<OnNotifyNewCrusadeNodesCommand>();
			
			// The new- and completed-quest signals are receive-only. The metric and claim features
			// below use the three-signal pattern.
			commandBinder.Bind<OnNewQuestSignal>().To<OnNewQuestCommand>();
			
			commandBinder.Bind<OnCompletedQuestSignal>().To<OnCompletedQuestCommand>();

			commandBinder.Bind<SendUpdateQuestMetricSignal>().To<SendUpdateQuestMetricCommand>();
			
			commandBinder.Bind<OnUpdateQuestMetricSignal>().To<OnUpdateQuestMetricCommand>();
			
			// Signal and command spellings differ here (Metris vs Metric). Use the command type
			// name when tracing.
			commandBinder.Bind<OnUpdateQuestMetrisStatusSignal>().To<OnUpdateQuestMetricStatusCommand>();

			commandBinder.Bind<SendClaimQuestRewardSignal>().To<SendClaimQuestRewardCommand>();
			
			commandBinder.Bind<OnClaimQuestRewardSignal>().To<OnClaimQuestRewardCommand>();
			
			commandBinder.Bind<OnClaimQuestRewardStatusSignal>().To<OnClaimQuestRewardStatusCommand>();
			
			commandBinder.Bind<SendClaimQuestSerialRewardSignal>().To<SendClaimQuestSerialRewardCommand>();
			
			commandBinder.Bind<OnClaimQuestSerialRewardSignal>().To<OnClaimQuestSerialRewardCommand>();
			
			commandBinder.Bind<OnClaimQuestSerialRewardStatusSignal>().To<OnClaimQuestSerialRewardStatusCommand>();

			// The gift-code redeem uses the three-signal pattern.
			commandBinder.Bind<SendRedeemGiftCodeSignal>().To<SendRedeemGiftCodeCommand>();
			
			commandBinder.Bind<OnRedeemGiftCodeSignal>().To<OnRedeemGiftCodeCommand>();
			
			commandBinder.Bind<OnRedeemGiftCodeStatusSignal>().To<OnRedeemGiftCodeStatusCommand>();

			// IAP success has a three-signal set plus a separate OnDelayedIapSuccessSignal mapping
			// with its own command.
			commandBinder.Bind<SendIapSuccessSignal>().To<SendIapSuccessCommand>();
			
			commandBinder.Bind<OnIapSuccessSignal>().To<OnIapSuccessCommand>();
			
			commandBinder.Bind<OnIapSuccessStatusSignal>().To<OnIapSuccessStatusCommand>();
			
			commandBinder.Bind<OnDelayedIapSuccessSignal>().To<OnDelayedIapSuccessCommand>();
			
			// The monthly gem daily reward uses the three-signal pattern.
			commandBinder.Bind<SendClaimMonthlyGemDailyRewardSignal>().To<SendClaimMonthlyGemDailyRewardCommand>();
			
			commandBinder.Bind<OnClaimMonthlyGemDailyRewardSignal>().To<OnClaimMonthlyGemDailyRewardCommand>();
			
			commandBinder.Bind<OnClaimMonthlyGemDailyRewardStatusSignal>().To<OnClaimMonthlyGemDailyRewardStatusCommand>();

			// The slot machine's spin, reset-session and period features each bind a Send, On and
			// On…Status trio.
			commandBinder.Bind<SendSlotMachineDoSpinSignal>().To<SendSlotMachineDoSpinCommand>();
			
			commandBinder.Bind<OnSlotMachineDoSpinSignal>().To<OnSlotMachineDoSpinCommand>();
			
			commandBinder.Bind<OnSlotMachineDoSpinStatusSignal>().To<OnSlotMachineDoSpinStatusCommand>();
			
			commandBinder.Bind<SendSlotMachineResetOngoingSessionSignal>().To<SendSlotMachineResetOngoingSessionCommand>();
			
			commandBinder.Bind<OnSlotMachineResetOngoingSessionSignal>().To<OnSlotMachineResetOngoingSessionCommand>();
			
			commandBinder.Bind<OnSlotMachineResetOngoingSessionStatusSignal>().To<OnSlotMachineResetOngoingSessionStatusCommand>();
			
			commandBinder.Bind<SendSlotMachinePeriodSignal>().To<SendSlotMachinePeriodCommand>();
			
			commandBinder.Bind<OnSlotMachinePeriodSignal>().To<OnSlotMachinePeriodCommand>();
			
			commandBinder.Bind<OnSlotMachinePeriodStatusSignal>().To<OnSlotMachinePeriodStatusCommand>();

			// The daily-boss start, end and revive features each use the three-signal pattern.
			commandBinder.Bind<SendDailyBossStartBattleSignal>().To<SendDailyBossStartBattleCommand>();
			
			commandBinder.Bind<OnDailyBossStartBattleSignal>().To<OnDailyBossStartBattleCommand>();
			
			commandBinder.Bind<OnDailyBossStartBattleStatusSignal>().To<OnDailyBossStartBattleStatusCommand>();
			
			commandBinder.Bind<SendDailyBossEndBattleSignal>().To<SendDailyBossEndBattleCommand>();
			
			commandBinder.Bind<OnDailyBossEndBattleSignal>().To<OnDailyBossEndBattleCommand>();
			
			commandBinder.Bind<OnDailyBossEndBattleStatusSignal>().To<OnDailyBossEndBattleStatusCommand>();
			
			commandBinder.Bind<SendDailyBossReviveSignal>().To<SendDailyBossReviveCommand>();
			
			commandBinder.Bind<OnDailyBossReviveSignal>().To<OnDailyBossReviveCommand>();
			
			commandBinder.Bind<OnDailyBossReviveStatusSignal>().To<OnDailyBossReviveStatusCommand>();
			
			// OnNotificationSignal runs a single command and has no Send partner.
			commandBinder.Bind<OnNotificationSignal>().To<OnNotificationCommand>();

			// The defense-mode start, end, kill and use-skill features each use the three-signal
			// pattern.
			commandBinder.Bind<SendDefenseModeStartBattleSignal>().To<SendDefenseModeStartBattleCommand>();
			
			commandBinder.Bind<OnDefenseModeStartBattleSignal>().To<OnDefenseModeStartBattleCommand>();
			
			commandBinder.Bind<OnDefenseModeStartBattleStatusSignal>().To<OnDefenseModeStartBattleStatusCommand>();
			
			commandBinder.Bind<SendDefenseModeEndBattleSignal>().To<SendDefenseModeEndBattleCommand>();
			
			commandBinder.Bind<OnDefenseModeEndBattleSignal>().To<OnDefenseModeEndBattleCommand>();
			
			commandBinder.Bind<OnDefenseModeEndBattleStatusSignal>().To<OnDefenseModeEndBattleStatusCommand>();
			
			commandBinder.Bind<SendDefenseModeKillMonsterSignal>().To<SendDefenseModeKillMonsterCommand>();
			
			commandBinder.Bind<OnDefenseModeKillMonsterSignal>().To<OnDefenseModeKillMonsterCommand>();
			
			commandBinder.Bind<OnDefenseModeKillMonsterStatusSignal>().To<OnDefenseModeKillMonsterStatusCommand>();
			
			commandBinder.Bind<SendDefenseModeUseSkillSignal>().To<SendDefenseModeUseSkillCommand>();
			
			commandBinder.Bind<OnDefenseModeUseSkillSignal>().To<OnDefenseModeUseSkillCommand>();
			
			commandBinder.Bind<OnDefenseModeUseSkillStatusSignal>().To<OnDefenseModeUseSkillStatusCommand>();

			// Scroll summoning uses the three-signal pattern.
			commandBinder.Bind<SendScrollSummoningSignal>().To<SendScrollSummoningCommand>();
			
			commandBinder.Bind<OnScrollSummoningSignal>().To<OnScrollSummoningCommand>();
			
			commandBinder.Bind<OnScrollSummoningStatusSignal>().To<OnScrollSummoningStatusCommand>();

			// The star-chest claim and the scenario-clear event claim each use the three-signal
			// pattern. OnNotifyScenarioClearDataSignal is bound on its own.
			commandBinder.Bind<SendClaimScenarioStarChestSignal>().To<SendClaimScenarioStarChestCommand>();

			commandBinder.Bind<OnClaimScenarioStarChestSignal>().To<OnClaimScenarioStarChestCommand>();

			commandBinder.Bind<OnClaimScenarioStarChestStatusSignal>().To<OnClaimScenarioStarChestStatusCommand>();
			
			commandBinder.Bind<SendScenarioClearEventClaimRewardSignal>().To<SendScenarioClearEventClaimRewardCommand>();

			commandBinder.Bind<OnScenarioClearEventClaimRewardSignal>().To<OnScenarioClearEventClaimRewardCommand>();

			commandBinder.Bind<OnScenarioClearEventClaimRewardStatusSignal>().To<OnScenarioClearEventClaimRewardStatusCommand>();
			
			commandBinder.Bind<OnNotifyScenarioClearDataSignal>().To<OnNotifyScenarioClearDataCommand>();
			
			// The gem-accumulation reward claim uses the three-signal pattern.
			commandBinder.Bind<SendClaimGemAccumulationEventRewardSignal>().To<SendClaimGemAccumulationEventRewardCommand>();

			commandBinder.Bind<OnClaimGemAccumulationEventRewardSignal>().To<OnClaimGemAccumulationEventRewardCommand>();

			commandBinder.Bind<OnClaimGemAccumulationEventRewardStatusSignal>().To<OnClaimGemAccumulationEventRewardStatusCommand>();

			// Guild features bind the Send, On and On…Status signals. Many also bind an OnNotify…
			// signal with no Send counterpart, each mapped to its own command.
			commandBinder.Bind<SendGuildCreateSignal>().To<SendGuildCreateCommand>();
			
			commandBinder.Bind<OnGuildCreateSignal>().To<OnGuildCreateCommand>();
			
			commandBinder.Bind<OnGuildCreateStatusSignal>().To<OnGuildCreateStatusCommand>();

			commandBinder.Bind<SendGuildSuggestSignal>().To<SendGuildSuggestCommand>();
			
			commandBinder.Bind<OnGuildSuggestSignal>().To<OnGuildSuggestCommand>();
			
			commandBinder.Bind<OnGuildSuggestStatusSignal>().To<OnGuildSuggestStatusCommand>();

			commandBinder.Bind<SendGuildSearchSignal>().To<SendGuildSearchCommand>();
			
			commandBinder.Bind<OnGuildSearchSignal>().To<OnGuildSearchCommand>();
			
			commandBinder.Bind<OnGuildSearchStatusSignal>().To<OnGuildSearchStatusCommand>();

			commandBinder.Bind<SendGuildNameCheckSignal>().To<SendGuildNameCheckCommand>();
			
			commandBinder.Bind<OnGuildNameCheckSignal>().To<OnGuildNameCheckCommand>();
			
			commandBinder.Bind<OnGuildNameCheckStatusSignal>().To<OnGuildNameCheckStatusCommand>();

			commandBinder.Bind<SendGuildSendJoiningRequestSignal>().To<SendGuildSendJoiningRequestCommand>();
			
			commandBinder.Bind<OnGuildSendJoiningRequestSignal>().To<OnGuildSendJoiningRequestCommand>();
			
			commandBinder.Bind<OnGuildSendJoiningRequestStatusSignal>().To<OnGuildSendJoiningRequestStatusCommand>();
			
			// The notify signal for a new joining request stands apart from the send-request trio
			// above it.
			commandBinder.Bind<OnNotifyNewGuildJoiningRequestSignal>().To<OnNotifyNewGuildJoiningRequestCommand>();

			commandBinder.Bind<SendCancelGuildJoiningSignal>().To<SendCancelGuildJoiningCommand>();
			
			commandBinder.Bind<OnCancelGuildJoiningSignal>().To<OnCancelGuildJoiningCommand>();
			
			commandBinder.Bind<OnCancelGuildJoiningStatusSignal>().To<OnCancelGuildJoiningStatusCommand>();
			
			commandBinder.Bind<OnNotifyCanceledGuildJoiningRequestSignal>().To<OnNotifyCanceledGuildJoiningRequestCommand>();

			commandBinder.Bind<SendRespondGuildJoiningSignal>().To<SendRespondGuildJoiningCommand>();
			
			commandBinder.Bind<OnRespondGuildJoiningSignal>().To<OnRespondGuildJoiningCommand>();
			
			commandBinder.Bind<OnRespondGuildJoiningStatusSignal>().To<OnRespondGuildJoiningStatusCommand>();
			
			commandBinder.Bind<OnNotifyGuildJoiningRequestSignal>().To<OnNotifyGuildJoiningRequestCommand>();

			commandBinder.Bind<SendJoinGuildSignal>().To<SendJoinGuildCommand>();
			
			commandBinder.Bind<OnJoinGuildSignal>().To<OnJoinGuildCommand>();
			
			commandBinder.Bind<OnJoinGuildStatusSignal>().To<OnJoinGuildStatusCommand>();
			
			commandBinder.Bind<OnNotifyNewlyJoinedGuildMemberSignal>().To<OnNotifyNewlyJoinedGuildMemberCommand>();

			commandBinder.Bind<SendLeaveGuildSignal>().To<SendLeaveGuildCommand>();
			
			commandBinder.Bind<OnLeaveGuildSignal>().To<OnLeaveGuildCommand>();
			
			commandBinder.Bind<OnLeaveGuildStatusSignal>().To<OnLeaveGuildStatusCommand>();
			
			commandBinder.Bind<OnNotifyLeftGuildMemberSignal>().To<OnNotifyLeftGuildMemberCommand>();

			commandBinder.Bind<SendEditGuildInfoSignal>().To<SendEditGuildInfoCommand>();
			
			commandBinder.Bind<OnEditGuildInfoSignal>().To<OnEditGuildInfoCommand>();
			
			commandBinder.Bind<OnEditGuildInfoStatusSignal>().To<OnEditGuildInfoStatusCommand>();
			
			commandBinder.Bind<OnNotifyNewlyEditedGuildInfoSignal>().To<OnNotifyNewlyEditedGuildInfoCommand>();

			commandBinder.Bind<SendKickGuildMemberSignal>().To<SendKickGuildMemberCommand>();
			
			commandBinder.Bind<OnKickGuildMemberSignal>().To<OnKickGuildMemberCommand>();
			
			commandBinder.Bind<OnKickGuildMemberStatusSignal>().To<OnKickGuildMemberStatusCommand>();
			
			commandBinder.Bind<OnNotifyKickedGuildMemberSignal>().To<OnNotifyKickedGuildMemberCommand>();

			commandBinder.Bind<SendDisbandGuildSignal>().To<SendDisbandGuildCommand>();
			
			commandBinder.Bind<OnDisbandGuildSignal>().To<OnDisbandGuildCommand>();
			
			commandBinder.Bind<OnDisbandGuildStatusSignal>().To<OnDisbandGuildStatusCommand>();
			
			commandBinder.Bind<OnNotifyDisbandedGuildSignal>().To<OnNotifyDisbandedGuildCommand>();

			commandBinder.Bind<SendWriteGuildNoticeSignal>().To<SendWriteGuildNoticeCommand>();
			
			commandBinder.Bind<OnWriteGuildNoticeSignal>().To<OnWriteGuildNoticeCommand>();
			
			commandBinder.Bind<OnWriteGuildNoticeStatusSignal>().To<OnWriteGuildNoticeStatusCommand>();
			
			commandBinder.Bind<OnNotifyNewGuildNoticeSignal>().To<OnNotifyNewGuildNoticeCommand>();

			commandBinder.Bind<SendPromoteGuildMemberSignal>().To<SendPromoteGuildMemberCommand>();
			
			commandBinder.Bind<OnPromoteGuildMemberSignal>().To<OnPromoteGuildMemberCommand>();
			
			commandBinder.Bind<OnPromoteGuildMemberStatusSignal>().To<OnPromoteGuildMemberStatusCommand>();
			
			commandBinder.Bind<OnNotifyGuildMemberPromotionSignal>().To<OnNotifyGuildMemberPromotionCommand>();

			commandBinder.Bind<SendDonateGuildCoinSignal>().To<SendDonateGuildCoinCommand>();
			
			commandBinder.Bind<OnDonateGuildCoinSignal>().To<OnDonateGuildCoinCommand>();
			
			commandBinder.Bind<OnDonateGuildCoinStatusSignal>().To<OnDonateGuildCoinStatusCommand>();
			
			commandBinder.Bind<OnNotifyNewlyDonatedGuildCoinSignal>().To<OnNotifyNewlyDonatedGuildCoinCommand>();

			commandBinder.Bind<SendLevelGuildUpSignal>().To<SendLevelGuildUpCommand>();
			
			commandBinder.Bind<OnLevelGuildUpSignal>().To<OnLevelGuildUpCommand>();
			
			commandBinder.Bind<OnLevelGuildUpStatusSignal>().To<OnLevelGuildUpStatusCommand>();
			
			commandBinder.Bind<OnNotifyGuildLeveledUpSignal>().To<OnNotifyGuildLeveledUpCommand>();

			commandBinder.Bind<SendCheckInGuildSignal>().To<SendCheckInGuildCommand>();
			
			commandBinder.Bind<OnCheckInGuildSignal>().To<OnCheckInGuildCommand>();
			
			commandBinder.Bind<OnCheckInGuildStatusSignal>().To<OnCheckInGuildStatusCommand>();
			
			commandBinder.Bind<OnNotifyGuildCheckInSignal>().To<OnNotifyGuildCheckInCommand>();

			// The hero-hire features (register, call back) add an OnNotify… signal to each trio,
			// like the guild features.
			commandBinder.Bind<SendRegisterHeroForHireSignal>().To<SendRegisterHeroForHireCommand>();
			
			commandBinder.Bind<OnRegisterHeroForHireSignal>().To<OnRegisterHeroForHireCommand>();
			
			commandBinder.Bind<OnRegisterHeroForHireStatusSignal>().To<OnRegisterHeroForHireStatusCommand>();
			
			commandBinder.Bind<OnNotifyHeroAvailableForHireSignal>().To<OnNotifyHeroAvailableForHireCommand>();

			commandBinder.Bind<SendCallHeroBackSignal>().To<SendCallHeroBackCommand>();
			
			commandBinder.Bind<OnCallHeroBackSignal>().To<OnCallHeroBackCommand>();
			
			commandBinder.Bind<OnCallHeroBackStatusSignal>().To<OnCallHeroBackStatusCommand>();
			
			commandBinder.Bind<OnNotifyCalledBackHeroSignal>().To<OnNotifyCalledBackHeroCommand>();

			commandBinder.Bind<SendGetGuildMembersDataSignal>().To<SendGetGuildMembersDataCommand>();
			
			commandBinder.Bind<OnGetGuildMembersDataSignal>().To<OnGetGuildMembersDataCommand>();
			
			commandBinder.Bind<OnGetGuildMembersDataStatusSignal>().To<OnGetGuildMembersDataStatusCommand>();
			
			// OnNotifyNewlyHiredHeroSignal is bound after the member-data trio and is independent
			// of it.
			commandBinder.Bind<OnNotifyNewlyHiredHeroSignal>().To<OnNotifyNewlyHiredHeroCommand>();
			
			// The guild scenario battle start, end and reset use the three-signal pattern. The
			// damage and reset notifications are bound separately.
			commandBinder.Bind<SendStartScenarioGuildBattleSignal>().To<SendStartScenarioGuildBattleCommand>();
			
			commandBinder.Bind<OnStartScenarioGuildBattleSignal>().To<OnStartScenarioGuildBattleCommand>();
			
			commandBinder.Bind<OnStartScenarioGuildBattleStatusSignal>().To<OnStartScenarioGuildBattleStatusCommand>();
			
			commandBinder.Bind<SendEndScenarioGuildBattleSignal>().To<SendEndScenarioGuildBattleCommand>();
			
			commandBinder.Bind<OnEndScenarioGuildBattleSignal>().To<OnEndScenarioGuildBattleCommand>();
			
			commandBinder.Bind<OnEndScenarioGuildBattleStatusSignal>().To<OnEndScenarioGuildBattleStatusCommand>();
			
			commandBinder.Bind<OnNotifyDamageDealtToScenarioGuildBossSignal>().To<OnNotifyDamageDealtToScenarioGuildBossCommand>();
			
			commandBinder.Bind<SendResetScenarioGuildWorldSignal>().To<SendResetScenarioGuildWorldCommand>();
			
			commandBinder.Bind<OnResetScenarioGuildWorldSignal>().To<OnResetScenarioGuildWorldCommand>();
			
			commandBinder.Bind<OnResetScenarioGuildWorldStatusSignal>().To<OnResetScenarioGuildWorldStatusCommand>();
			
			commandBinder.Bind<OnNotifyNewlyResetScenarioGuildWorldSignal>().To<OnNotifyNewlyResetScenarioGuildWorldCommand>();
			
			// Hero disassembly uses the three-signal pattern. The popups for it were bound
			// earlier.
			commandBinder.Bind<SendDisassembleHeroSignal>().To<SendDisassembleHeroCommand>();
			
			commandBinder.Bind<OnDisassembleHeroSignal>().To<OnDisassembleHeroCommand>();
			
			commandBinder.Bind<OnDisassembleHeroStatusSignal>().To<OnDisassembleHeroStatusCommand>();
			
			// The second-arena battle start, end, season-reward claim and leaderboard features
			// each use the three-signal pattern.
			commandBinder.Bind<SendStartSecondArenaBattleSignal>().To<SendStartSecondArenaBattleCommand>();
			
			commandBinder.Bind<OnStartSecondArenaBattleSignal>().To<OnStartSecondArenaBattleCommand>();
			
			commandBinder.Bind<OnStartSecondArenaBattleStatusSignal>().To<OnStartSecondArenaBattleStatusCommand>();
			
			commandBinder.Bind<SendEndSecondArenaBattleSignal>().To<SendEndSecondArenaBattleCommand>();
			
			commandBinder.Bind<OnEndSecondArenaBattleSignal>().To<OnEndSecondArenaBattleCommand>();
			
			commandBinder.Bind<OnEndSecondArenaBattleStatusSignal>().To<OnEndSecondArenaBattleStatusCommand>();
			
			commandBinder.Bind<SendClaimSecondArenaEndSeasonRewardSignal>().To<SendClaimSecondArenaEndSeasonRewardCommand>();
			
			commandBinder.Bind<OnClaimSecondArenaEndSeasonRewardSignal>().To<OnClaimSecondArenaEndSeasonRewardCommand>();
			
			commandBinder.Bind<OnClaimSecondArenaEndSeasonRewardStatusSignal>().To<OnClaimSecondArenaEndSeasonRewardStatusCommand>();
			
			// The new-season notification is receive-only and runs its own command.
			commandBinder.Bind<OnNotifySecondArenaNewSeasonStartedSignal>().To<OnNotifySecondArenaNewSeasonStartedCommand>();
			
			commandBinder.Bind<SendCheckOutSecondArenaLeaderBoardSignal>().To<SendCheckOutSecondArenaLeaderBoardCommand>();
			
			commandBinder.Bind<OnCheckOutSecondArenaLeaderBoardSignal>().To<OnCheckOutSecondArenaLeaderBoardCommand>();
			
			commandBinder.Bind<OnCheckOutSecondArenaLeaderBoardStatusSignal>().To<OnCheckOutSecondArenaLeaderBoardStatusCommand>();
			
			// OnNotifyNewRankSignal is receive-only.
			commandBinder.Bind<OnNotifyNewRankSignal>().To<OnNotifyNewRankCommand>();
			
			commandBinder.Bind<SendReadNewSeasonRankDownGradeNotificationSignal>().To<SendReadNewSeasonRankDownGradeNotificationCommand>();
			
			commandBinder.Bind<OnReadNewSeasonRankDownGradeNotificationSignal>().To<OnReadNewSeasonRankDownGradeNotificationCommand>();
			
			commandBinder.Bind<OnReadNewSeasonRankDownGradeNotificationStatusSignal>().To<OnReadNewSeasonRankDownGradeNotificationStatusCommand>();
			
			// The release-new-heroes reward exchange, coupon sampling and social-account binding
			// each use the three-signal pattern.
			commandBinder.Bind<SendExchangeReleaseNewHeroesRewardsSignal>().To<SendExchangeReleaseNewHeroesRewardsCommand>();
			
			commandBinder.Bind<OnExchangeReleaseNewHeroesRewardsSignal>().To<OnExchangeReleaseNewHeroesRewardsCommand>();
			
			commandBinder.Bind<OnExchangeReleaseNewHeroesRewardsStatusSignal>().To<OnExchangeReleaseNewHeroesRewardsStatusCommand>();
			
			commandBinder.Bind<SendRandomCouponSamplingSignal>().To<SendRandomCouponSamplingCommand>();
			
			commandBinder.Bind<OnRandomCouponSamplingSignal>().To<OnRandomCouponSamplingCommand>();
			
			commandBinder.Bind<OnRandomCouponSamplingStatusSignal>().To<OnRandomCouponSamplingStatusCommand>();
			
			commandBinder.Bind<SendBindSocialAccountSignal>().To<SendBindSocialAccountCommand>();
			
			commandBinder.Bind<OnBindSocialAccountSignal>().To<OnBindSocialAccountCommand>();
			
			commandBinder.Bind<OnBindSocialAccountStatusSignal>().To<OnBindSocialAccountStatusCommand>();
			
			// Each socket-gem operation (insert, remove, sell, fuse, replace) has its own Send, On
			// and On…Status trio.
			commandBinder.Bind<SendInsertSocketGemToEquipmentSignal>().To<SendInsertSocketGemToEquipmentCommand>();
			
			commandBinder.Bind<OnInsertSocketGemToEquipmentSignal>().To<OnInsertSocketGemToEquipmentCommand>();
			
			commandBinder.Bind<OnInsertSocketGemToEquipmentStatusSignal>().To<OnInsertSocketGemToEquipmentStatusCommand>();
			
			commandBinder.Bind<SendRemoveSocketGemFromEquipmentSignal>().To<SendRemoveSocketGemFromEquipmentCommand>();
			
			commandBinder.Bind<OnRemoveSocketGemFromEquipmentSignal>().To<OnRemoveSocketGemFromEquipmentCommand>();
			
			commandBinder.Bind<OnRemoveSocketGemFromEquipmentStatusSignal>().To<OnRemoveSocketGemFromEquipmentStatusCommand>();
			
			commandBinder.Bind<SendSellSocketGemSignal>().To<SendSellSocketGemCommand>();
			
			commandBinder.Bind<OnSellSocketGemSignal>().To<OnSellSocketGemCommand>();
			
			commandBinder.Bind<OnSellSocketGemStatusSignal>().To<OnSellSocketGemStatusCommand>();
			
			commandBinder.Bind<SendFuseSocketGemSignal>().To<SendFuseSocketGemCommand>();
			
			commandBinder.Bind<OnFuseSocketGemSignal>().To<OnFuseSocketGemCommand>();
			
			commandBinder.Bind<OnFuseSocketGemStatusSignal>().To<OnFuseSocketGemStatusCommand>();
			
			commandBinder.Bind<SendReplaceSocketGemSignal>().To<SendReplaceSocketGemCommand>();
			
			commandBinder.Bind<OnReplaceSocketGemSignal>().To<OnReplaceSocketGemCommand>();
			
			commandBinder.Bind<OnReplaceSocketGemStatusSignal>().To<OnReplaceSocketGemStatusCommand>();
			
			// The outgame read binds only Send and On signals. The ingame read below also binds a
			// Status signal.
			commandBinder.Bind<SendReadSimplifiedUserDataOutgameSignal>().To<SendReadSimplifiedUserDataOutgameCommand>();
			
			commandBinder.Bind<OnReadSimplifiedUserDataOutgameSignal>().To<OnReadSimplifiedUserDataOutgameCommand>();
			
			commandBinder.Bind<SendReadSimplifiedUserDataIngameSignal>().To<SendReadSimplifiedUserDataIngameCommand>();
			
			commandBinder.Bind<OnReadSimplifiedUserDataIngameSignal>().To<OnReadSimplifiedUserDataIngameCommand>();
			
			commandBinder.Bind<OnReadSimplifiedUserDataIngameStatusSignal>().To<OnReadSimplifiedUserDataIngameStatusCommand>();
			
			// The VIP daily check-in, the two hopscotch features and the flip-card feature use the
			// three-signal pattern. The hopscotch signal names differ between the two features and
			// are used as they stand.
			commandBinder.Bind<SendSecondVipDailyCheckInSignal>().To<SendSecondVipDailyCheckInCommand>();
			
			commandBinder.Bind<OnSecondVipDailyCheckInSignal>().To<OnSecondVipDailyCheckInCommand>();
			
			commandBinder.Bind<OnSecondVipDailyCheckInStatusSignal>().To<OnSecondVipDailyCheckInStatusCommand>();
			
			commandBinder.Bind<SendHopscotchxRollDiceSignal>().To<SendHopscotchxRollDiceCommand>();
			
			commandBinder.Bind<OnHopscotchxRollDiceSignal>().To<OnHopscotchxRollDiceCommand>();
			
			commandBinder.Bind<OnHopscotchxRollDiceStatusSignal>().To<OnHopscotchxRollDiceStatusCommand>();
			
			commandBinder.Bind<SendHopscotchResetMapSignal>().To<SendHopscotchResetMapCommand>();
			
			commandBinder.Bind<OnHopscotchResetMapSignal>().To<OnHopscotchResetMapCommand>();
			
			commandBinder.Bind<OnHopscotchResetMapStatusSignal>().To<OnHopscotchResetMapStatusCommand>();
			
			commandBinder.Bind<SendTwoOfAKindFlipCardSignal>().To<SendTwoOfAKindFlipCardCommand>();
			
			commandBinder.Bind<OnTwoOfAKindFlipCardSignal>().To<OnTwoOfAKindFlipCardCommand>();
			
			commandBinder.Bind<OnTwoOfAKindFlipCardStatusSignal>().To<OnTwoOfAKindFlipCardStatusCommand>();
			
			// Lock, unlock and skill-enhance hero features each use the three-signal pattern,
			// written without blank lines between the three.
			commandBinder.Bind<SendLockHeroSignal>().To<SendLockHeroCommand>();
			commandBinder.Bind<OnLockHeroSignal>().To<OnLockHeroCommand>();
			commandBinder.Bind<OnLockHeroStatusSignal>().To<OnLockHeroStatusCommand>();
			
			commandBinder.Bind<SendUnlockHeroSignal>().To<SendUnlockHeroCommand>();
			commandBinder.Bind<OnUnlockHeroSignal>().To<OnUnlockHeroCommand>();
			commandBinder.Bind<OnUnlockHeroStatusSignal>().To<OnUnlockHeroStatusCommand>();
			
			commandBinder.Bind<SendEnhanceHeroSkillSignal>().To<SendEnhanceHeroSkillCommand>();
			commandBinder.Bind<OnEnhanceHeroSkillSignal>().To<OnEnhanceHeroSkillCommand>();
			commandBinder.Bind<OnEnhanceHeroSkillStatusSignal>().To<OnEnhanceHeroSkillStatusCommand>();
			
			// API-status and config-download-status notifications are receive-only.
			commandBinder.Bind<OnApiStatusNotifiedSignal>().To<OnApiStatusNotifiedCommand>();
			
			commandBinder.Bind<OnDownloadConfigStatusReceivedSignal>().To<OnDownloadConfigStatusReceivedCommand>();

			// TestCmdSignal runs TestCmdCommand on every dispatch, like any other mapping.
			commandBinder.Bind<TestCmdSignal>().To<TestCmdCommand>();

			//Custom command
			commandBinder.Bind<InitSettingSignal>().To<InitSettingCmd>();
			// The settings-related signals each run one command. InitSettingCmd, bound to
			// InitSettingSignal just above, is the same command the StartSignal and
			// config-download chains run.
			commandBinder.Bind<ChangeGraphicsSettingSignal>().To<ChangeGraphicsSettingCmd>();
			commandBinder.Bind<SetupBloomAndShadow> ().To<SetupBloomAndShadowCmd> ();
			commandBinder.Bind<ChangeLanguageSettingSignal>().To<ChangeLanguageSettingCmd>();
			// Separate signals for system sleep and never-sleep, each with its own command.
			commandBinder.Bind<SetSystemSleepSignal>().To<SetSystemSleepCmd>();
			commandBinder.Bind<SetNeverSleepSignal>().To<SetNeverSleepCmd>(); 
			// ResetGameStaticDataSignal and NotEnoughGoldPopupSignal are single mappings.
			commandBinder.Bind<ResetGameStaticDataSignal>().To<ResetGameStaticDataCmd>();
			commandBinder.Bind<NotEnoughGoldPopupSignal> ().To<NotEnoughGoldCmd>();

			// SendReadUserDetailWithGoalSignal runs its own command, separate from the
			// read-user-detail trio above.
			commandBinder.Bind<SendReadUserDetailWithGoalSignal>().To<SendReadUserDetailWithGoalCmd>();
			
			//view
			mediationBinder.Bind<MainScreenView>().To<MainScreenMediator>();
			// Each view bound from here is given its mediator when it registers with the context.
			// A view that never registers gets no mediator, and its injected signals are not
			// wired.
			mediationBinder.Bind<UserInfoView>().To<UserInfoMediator>();
			mediationBinder.Bind<UserResourcesView>().To<UserResourcesMediator>();
			mediationBinder.Bind<InventoryTabView>().To<InventoryTabMediator>();
			mediationBinder.Bind<MessagePopup>().To<MessageMediator>();
			mediationBinder.Bind<LanguageSelectItemView>().To<LanguageSelectItemMediator>();
			
			mediationBinder.Bind<SelectHeroSceneView>().To<SelectHeroSceneMediator>();
			mediationBinder.Bind<ButtonControllerView>().To<ButtonControllerMediator>();
			mediationBinder.Bind<RewardSelectionView>().To<RewardSelectionMediator>();
			mediationBinder.Bind<RewardCardView>().To<RewardCardMediator>();
			mediationBinder.Bind<ReviveSelectionView>().To<ReviveSelectionMediator>();
			mediationBinder.Bind<PausePanelView>().To<PausePanelMediator>();
			mediationBinder.Bind<InterfaceView>().To<InterfaceMediator>();
			mediationBinder.Bind<ResultPanelView>().To<ResultPanelMediator>();
			mediationBinder.Bind<ChangeSceneMaskView>().To<ChangeSceneMaskMediator>();
			mediationBinder.Bind<JoystickView>().To<JoystickMediator>();
			mediationBinder.Bind<SkillButtonView>().To<SkillButtonMediator>();
			mediationBinder.Bind<DungeonInterfaceView>().To<DungeonInterfaceMediator>();
			mediationBinder.Bind<EliteModeQuestView>().To<EliteModeQuestMediator>();
			mediationBinder.Bind<BossWarningView>().To<BossWarningMediator>();
			mediationBinder.Bind<StartWarningView>().To<StartWarningMediator>();
			mediationBinder.Bind<LeaderShowCamView>().To<LeaderShowCamMediator>();
			mediationBinder.Bind<LeaderSkillCamView>().To<LeaderSkillCamMediator>();
			mediationBinder.Bind<WarningMaskView>().To<WarningMaskMediator>();
			mediationBinder.Bind<PvpSpeedBtnView>().To<PvpSpeedBtnMediator>();
			mediationBinder.Bind<BossHealthBarView>().To<BossHealthBarMediator>();
			mediationBinder.Bind<HUDContainerView>().To<HUDContainerMediator>();
			mediationBinder.Bind<MembersCurrentInfoView>().To<MembersCurrentInfoMediator>();
			mediationBinder.Bind<LeaderAvatarView>().To<LeaderAvatarMediator>();
			mediationBinder.Bind<FrameResultContainer>().To<FrameResultContainerMediator>();
			mediationBinder.Bind<ChangeTeamArrowView>().To<ChangeTeamArrowMediator>();
			mediationBinder.Bind<TeamView>().To<TeamViewMediator>();
			// TeamFormationEditView is paired with ArenaTeamFormationMediator, so search by the
			// mediator name when tracing this view.
			mediationBinder.Bind<TeamFormationEditView>().To<ArenaTeamFormationMediator>();
			mediationBinder.Bind<ModifyTeamMaskPopup>().To<ModifyTeamMaskPopupMediator>();
			mediationBinder.Bind<CombineInventoryItemView>().To<CombineInventoryItemMediator>();
			mediationBinder.Bind<UpgradeInventoryItemView>().To<UpgradeInventoryItemMediator>();
			mediationBinder.Bind<NormalInventoryItemView>().To<NormalInventoryItemMediator>();
			mediationBinder.Bind<EquipmentInventoryTabView>().To<EquipmentInventoryTabMediator>();
			mediationBinder.Bind<TeamFormationInventoryItemView>().To<TeamFormationInventoryItemMediator>();
			mediationBinder.Bind<EquipmentInventoryItemView>().To<EquipmentInventoryItemMediator>();
			mediationBinder.Bind<SwitchMateRowView> ().To<SwitchMateRowMediator>();
			mediationBinder.Bind<NormalInventoryView>().To<NormalInventoryMediator>();
			mediationBinder.Bind<TeamFormationInventoryView>().To<TeamFormationInventoryMediator>();
			mediationBinder.Bind<EquipmentPopup>().To<EquipmentPopupMediator>();
			mediationBinder.Bind<EquipmentInfoPopup>().To<EquipmentInfoPopupMediator>();
			mediationBinder.Bind<HeroUpgradePopup>().To<HeroUpgradePopupMediator>();
			mediationBinder.Bind<HeroCombinePopup>().To<HeroCombineMediator>();
			mediationBinder.Bind<CombineConfirmPopup>().To<CombineConfirmPopupMediator>();
			mediationBinder.Bind<WorldMapView>().To<WorldMapMediator>();
			mediationBinder.Bind<DungeonNodeView>().To<DungeonNodeMediator>();
			mediationBinder.Bind<RegionView>().To<RegionMediator>();
			mediationBinder.Bind<WorldRegionView>().To<WorldRegionMediator>();
			mediationBinder.Bind<DungeonInfoView>().To<DungeonInfoMediator>();
			mediationBinder.Bind<DungeonInfoMobSlotView>().To<DungeonInfoMobSlotMediator>();
			mediationBinder.Bind<DungeonInfoRewardSlotView>().To<DungeonInfoRewardSlotMediator>();
			mediationBinder.Bind<EliteModeEffectView>().To<EliteModeEffectMediator>();
			mediationBinder.Bind<DifficultSelectionView>().To<DifficultSelectionMediator>();
			mediationBinder.Bind<HeroInfoPopup>().To<HeroInfoPopupMediator>();
			mediationBinder.Bind<HeroAndItemPopup>().To<HeroAndItemMediator>();
			mediationBinder.Bind<EquipmentComparerPopup>().To<EquipmentComparerPopupMediator>();
			mediationBinder.Bind<BattleMenuPopup>().To<BattleMenuPopupMediator>();
			mediationBinder.Bind<ArenaFormationPopup>().To<ArenaFormationPopupMediator>();
			mediationBinder.Bind<DungeonBriefingPopup>().To<DungeonBriefingPopupMediator>();
			mediationBinder.Bind<BookPopup>().To<BookMediator>();
			mediationBinder.Bind<StatisticsPopup>().To<StatisticsMediator>();
			mediationBinder.Bind<WaitingResponsePopup>().To<WaitingResponseMediator>();
			mediationBinder.Bind<VictoryCongratsView>().To<VictoryCongratsMediator>();
			mediationBinder.Bind<SignInPopup>().To<SignInPopupMediator>();
			mediationBinder.Bind<SelectServerPopup>().To<SelectServerPopupMediator>();
			mediationBinder.Bind<ServerView>().To<ServerViewMediator>();
			mediationBinder.Bind<SelectedServerView>().To<SelectedServerMediator>();
			mediationBinder.Bind<SelectHeroInfoPanel>().To<SelectHeroInfoPanelMediator>();
			mediationBinder.Bind<SelectHeroMediaCtrl>().To<SelectHeroMediaCtrlMediator>();
			mediationBinder.Bind<OfflineModePopup>().To<OfflineModeMediator>();
			mediationBinder.Bind<CaveBattleResult>().To<CaveBattleResultMediator>();
			mediationBinder.Bind<OfflineModeLogView>().To<OfflineModeLogMediator>();
			mediationBinder.Bind<OfflineModeLogPopup>().To<OfflineModeLogPopupMediator>();
			mediationBinder.Bind<TowerInterfaceView>().To<TowerInterfaceMediator>();
			mediationBinder.Bind<TowerResultView>().To<TowerResultMediator>();
			mediationBinder.Bind<ToDTabView>().To<ToDTabMediator>();
			mediationBinder.Bind<ToDFloorView>().To<ToDFloorMediator>();
			mediationBinder.Bind<ToDFloorChallengerListView>().To<ToDFloorChallengerListMediator>();
			mediationBinder.Bind<ToDFloorMonsterInfoView>().To<ToDFloorMonsterInfoMediator>();
			mediationBinder.Bind<ToDFloorRewardView>().To<ToDFloorRewardMediator>();
            mediationBinder.Bind<TowerOfDevilUI>().To<TowerOfDevilsUIMediator>();
			mediationBinder.Bind<TowerFinalBossInfoView>().To<TowerFinalBossInfoMediator>();
			mediationBinder.Bind<ToDRoofView>().To<ToDRoofMediator>();
			
			mediationBinder.Bind<NewFriendView>().To<NewFriendMediator> ();
			
			mediationBinder.Bind<FriendRequestView>().To<FriendRequestMediator> ();
			
			mediationBinder.Bind<GameFriendView>().To<GameFriendMediator> ();
			
			mediationBinder.Bind<MainScreenVisit>().To<MainScreenVisitMediator> ();
			
			mediationBinder.Bind<FriendInventoryPopup>().To<FriendInventoryPopupMediator> ();
			
			mediationBinder.Bind<FriendInventoryItemView>().To<FriendInventoryItemMediator> ();
			
			mediationBinder.Bind<FriendInfoPopup>().To<FriendInfoPopupMediator> ();
			// A command mapping placed among the mediator bindings. Its position in the method
			// does not change how it resolves.
			commandBinder.Bind<OnBuyInventorySlotSuccessSignal>().To<OnBuyInventorySlotSuccessCmd>();
			mediationBinder.Bind<InventoryExpansionPopup>().To<InventoryExpansionPopupMediator>();
			mediationBinder.Bind<LoadingScreenView>().To<LoadingScreenMediator>();
			mediationBinder.Bind<MessageItemView>().To<MessageItemMediator> ();
			mediationBinder.Bind<MoveParticlesOnPathView>().To<MoveParticleOnPathMediator> ();
			mediationBinder.Bind<MoveParticleLoopOnPath>().To<MoveParticleLoopOnPathMediator> ();

			// The gift-status signals are listener-only singletons. The Show…Gift… popups below
			// are command mappings.
			injectionBinder.Bind <UpdateNewbieGiftStatusSignal>().ToSingleton();
			injectionBinder.Bind <UpdateLevelUpGiftStatusSignal>().ToSingleton();
			injectionBinder.Bind <UpdateFreeKeyGiftStatusSignal>().ToSingleton();
			injectionBinder.Bind <UpdateSigninGiftStatusSignal>().ToSingleton();
			
			// Each gift, check-in and top-up popup signal runs its own command.
			commandBinder.Bind<ShowEventPopupSignal>().To<ShowEventPopupCmd>();
			commandBinder.Bind<ShowReceiveGiftPopupSignal>().To<ShowReceiveGiftPopupCmd>();
			commandBinder.Bind<ShowSerialMainQuestGiftPopupSignal>().To<ShowSerialMainquestGiftCmd>();
			commandBinder.Bind<ShowReceiveGiftPopupWithDialogSignal>().To<ShowReceiveGiftPopupWithDialogSignalCmd>();
			commandBinder.Bind<ShowReceiveGiftPopupWithFollowedSignal>().To<ShowReceiveGiftPopupWithFollowedSignalCmd>();
			commandBinder.Bind<ShowCheckInPopupSignal>().To<ShowCheckInPopupCmd>();
			commandBinder.Bind<ShowGiftCodeErrorPopupSignal>().To<ShowGiftCodeErrorPopupCmd>();
			commandBinder.Bind<ShowFirstTopupPopupSignal>().To<ShowFirstTopupPopupCmd>();
			
			commandBinder.Bind<NotifyPrepareHotTimeEventSignal>().To<NotifyPrepareHotTimeEventCmd>();

			// Check-in and gift-row views are each paired with a mediator on registration.
			mediationBinder.Bind<CheckInRewardView>().To<CheckInRewardMediator>();
			mediationBinder.Bind<CheckInPopup>().To<CheckInPopupMediator>();
			mediationBinder.Bind<LevelUpGiftRowView>().To<LevelUpGiftRowMediator>();
			mediationBinder.Bind<NewbieGiftRowView>().To<NewbieGiftRowMediator>();
			mediationBinder.Bind<FreeKeyRowView>().To<FreeKeyRowMediator>();
			
			// The level-up gift, newbie gift, check-in gift and free-key claims each use the
			// three-signal pattern.
			commandBinder.Bind<SendClaimLevelUpGiftEventSignal>().To<SendClaimLevelUpGiftEventCommand>();
			
			commandBinder.Bind<OnClaimLevelUpGiftEventSignal>().To<OnClaimLevelUpGiftEventCommand>();
			
			commandBinder.Bind<OnClaimLevelUpGiftEventStatusSignal>().To<OnClaimLevelUpGiftEventStatusCommand>();
			

			commandBinder.Bind<SendClaimNewbieGiftSignal>().To<SendClaimNewbieGiftCommand>();
			
			commandBinder.Bind<OnClaimNewbieGiftSignal>().To<OnClaimNewbieGiftCommand>();
			
			commandBinder.Bind<OnClaimNewbieGiftStatusSignal>().To<OnClaimNewbieGiftStatusCommand>();
			

			commandBinder.Bind<SendClaimCheckInGiftSignal>().To<SendClaimCheckInGiftCommand>();
			
			commandBinder.Bind<OnClaimCheckInGiftSignal>().To<OnClaimCheckInGiftCommand>();
			
			commandBinder.Bind<OnClaimCheckInGiftStatusSignal>().To<OnClaimCheckInGiftStatusCommand>();
			

			commandBinder.Bind <SendClaimFreeKeySignal>().To<SendClaimFreeKeyCommand>();
			
			commandBinder.Bind <OnClaimFreeKeySignal>().To<OnClaimFreeKeyCommand>();
			
			commandBinder.Bind <OnClaimFreeKeyStatusSignal>().To<OnClaimFreeKeyStatusCommand>();
			
			 
			// OnLevelUpEventRewardSignal and OnNotifyFreeKeySignal are receive-only mappings.
			commandBinder.Bind <OnLevelUpEventRewardSignal>().To<OnLevelUpEventRewardCommand>();
			
			commandBinder.Bind <OnNotifyFreeKeySignal> ().To<OnNotifyFreeKeyCommand> ();
			
			
			// UpdateChatRoomSignal is a listener-only singleton. The chat preview is shown through
			// a command mapping.
			injectionBinder.Bind <UpdateChatRoomSignal>().ToSingleton();
			
			commandBinder.Bind<ShowChatPreviewSignal>().To<ShowChatPreviewCmd>();
			
			// ChatPopup and ChatPreview each get their mediator on registration.
			mediationBinder.Bind<ChatPopup>().To<ChatPopupMediator>();
			
			mediationBinder.Bind<ChatPreview>().To<ChatPreviewMediator>();

			// The enhance view and equipment-state signals are listener-only singletons shared by
			// every injectee.
			injectionBinder.Bind<UpdateEnhanceMaterialViewSignal> ().ToSingleton ();
			injectionBinder.Bind<UpdateEnhanceExpViewSignal> ().ToSingleton ();
			injectionBinder.Bind<UpdateEnhanceGoldViewSignal> ().ToSingleton ();
			injectionBinder.Bind<OnChangeEquipmentInventoryStateSignal> ().ToSingleton ();
			injectionBinder.Bind<OnEnhanceResponseSignal> ().ToSingleton ();
			injectionBinder.Bind<OnSetEquipEquipmentSignal> ().ToSingleton ();
			injectionBinder.Bind<OnEnhanceExpActivatedSignal> ().ToSingleton ();
			injectionBinder.Bind<OnEnhanceProgressActivatedSignal> ().ToSingleton ();

			// Equipment selection, enhance, multi-sell and rank-up signals each run one command,
			// not a sequence.
			commandBinder.Bind<SetEquipEquipmentSignal> ().To<SetEquipEquipmentCmd> ();
			commandBinder.Bind<SendEquipEquipmentSignal> ().To<SendEquipEquipmentCmd> ();
			commandBinder.Bind<SendChangeEquipmentSelectedSignal> ().To<ChangeEquipmentSelectedCmd> ();
			commandBinder.Bind<OnChangeEquipmentSelectedSignal> ().To<OnChangeEquipmentSelectedCmd> ();
			commandBinder.Bind<SendChangeEquipmentSlotSelectedSignal> ().To<ChangeEquipmentSlotSelectCmd> ();
			commandBinder.Bind<OnChangeEquipmentSlotSelectedSignal> ().To<OnChangeEquipmentSlotSelectedCmd> ();
			commandBinder.Bind<SendChangeEquipmentSelectHeroSignal> ().To<ChangeEquipmentSelectHeroCmd> ();
			commandBinder.Bind<OnChangeEquipmentSelectHeroSignal> ().To<OnChangeEquipmentSelectHeroCmd> ();
			// UpdateEnhanceViewSignal runs FinishEnhanceCmd, a differently named command.
			commandBinder.Bind<UpdateEnhanceViewSignal> ().To<FinishEnhanceCmd> ();
			commandBinder.Bind<ChangeEquipmentInventoryStateSignal> ().To<ChangeEquipmentInventoryStateCmd> ();
			commandBinder.Bind<ShowEnhanceSuccessPopupSignal> ().To<ShowEnhanceSuccessPopupCmd> ();
			commandBinder.Bind<SelectMainEquipmentEnhanceSignal> ().To<SelectMainEquipmentEnhanceCmd> ();
			commandBinder.Bind<AddEquipmentToSellListSignal> ().To<AddEquipmentToSellListCmd> ();
			commandBinder.Bind<RemoveEquipmentFromSellListSignal> ().To<RemoveEquipmentFromSellListCmd> ();
			commandBinder.Bind<StartMultiSellSignal> ().To<StartMultiSellCmd> ();
			// CancelMultiSellSignal runs ClearMultiSellDataCmd.
			commandBinder.Bind<CancelMultiSellSignal> ().To<ClearMultiSellDataCmd> ();
			commandBinder.Bind<AcceptMultiSellSignal> ().To<AcceptMultiSellCmd> ();
			commandBinder.Bind<SendEquipmentRankUpSignal> ().To<SendEquipmentRankUpCommand> ();
			commandBinder.Bind<OnEquipmentRankUpSignal> ().To<OnEquipmentRankUpCommand> ();
			commandBinder.Bind<OnEquipmentRankUpStatusSignal> ().To<OnEquipmentRankUpStatusCommand> ();
			commandBinder.Bind<AddEnhanceMaterialSignal> ().To<AddEnhanceMaterialCmd> ();
			commandBinder.Bind<RemoveEnhanceMaterialSignal> ().To<RemoveEnhanceMaterialCmd> ();
			commandBinder.Bind<ResetEnhanceMaterialSignal> ().To<ResetEnhanceMaterialCmd> ();
			commandBinder.Bind<ShowEnhanceConfirmPopupSignal> ().To<ShowEnhanceConfirmPopupCmd> ();
			commandBinder.Bind<ShowEquipmentSelectHeroPopupSignal> ().To<ShowEquipmentSelectHeroPopupCmd> ();
			// The bound command type is ShowEquipmentRankUpConfirmPopup, without a Cmd suffix.
			commandBinder.Bind<ShowEquipmentRankUpConfirmPopupSignal> ().To<ShowEquipmentRankUpConfirmPopup> ();
			commandBinder.Bind<OnEnhanceProgressDoneSignal> ().To<OnEnhanceProgressDoneCmd> ();

			// The enhance and equipment-select views each get their mediator when they register.
			mediationBinder.Bind<EnhanceView> ().To<EnhanceMediator> ();
			mediationBinder.Bind<EquipmentEnhanceView> ().To<EquipmentEnhanceMediator> ();
			mediationBinder.Bind<EnhanceProgressBarView> ().To<EnhanceProgressBarMediator> ();
			mediationBinder.Bind<EnhanceExpView> ().To<EnhanceExpMediator> ();
			mediationBinder.Bind<EnhanceGoldView> ().To<EnhanceGoldMediator> ();
			mediationBinder.Bind<EnhanceStatsView> ().To<EnhanceStatsMediator> ();
			mediationBinder.Bind<EquipmentRankUpGoldView> ().To<EquipmentRankUpGoldMediator> ();
			mediationBinder.Bind<EquipmentHeroSelectView> ().To<EquipmentHeroSelectMediator> ();
			mediationBinder.Bind<SelectEquipmentMaskView> ().To<SelectEquipmentMaskMediator> ();
			mediationBinder.Bind<EquipmentSlotView> ().To<EquipmentSlotMediator> ();
			mediationBinder.Bind<EquipmentSelectHeroInventoryItemView> ().To<EquipmentSelectHeroInventoryItemMediator> ();
			mediationBinder.Bind<EquipmentSelectTargetHeroPopup> ().To<EquipmentSelectTargetHeroPopupMediator> ();

			// Showing the block-input popup runs a command, while hiding it is only a
			// listener-only singleton signal. A hide dispatch acts only through listeners that
			// injected it.
			injectionBinder.Bind<HideBlockInputPopupSignal> ().ToSingleton ();
			commandBinder.Bind<ShowBlockInputPopupSignal> ().To<ShowBlockInputPopupCmd> ();
			mediationBinder.Bind<BlockInputPopup> ().To<BlockInputPopupMediator> ();

			// The arena team-select and formation-id signals are listener-only singletons. The
			// commands below change team or formation.
			injectionBinder.Bind<OnChangeArenaTeamSelectSignal>().ToSingleton();
			injectionBinder.Bind<OnChangeTeamFormationIdSuccess>().ToSingleton();
			// This formation-id change is a separate command from the
			// SendChangeTeamFormationIDSignal mapping below.
			commandBinder.Bind<ChangeTeamFormationIdWithouServerSignal> ().To<ChangeTeamFormationIdWithouServerCmd> ();
			commandBinder.Bind<ChangeArenaTeamSelectSignal>().To<ChangeArenaTeamSelectCmd>();
			commandBinder.Bind<ShowFormationInfoPopupSignal>().To<ShowFormationInfoPopupCmd>();
			// The PvP find-opponents, start, end, formation change and formation enhance features
			// each bind Send, On and On…Status signals to separate commands.
			commandBinder.Bind<SendPvpFindOpponentsSignal> ().To<SendPvpFindOpponentsCommand> ();
			commandBinder.Bind<OnPvpFindOpponentsSignal> ().To<OnPvpFindOpponentsCommand> ();
			commandBinder.Bind<OnPvpFindOpponentsStatusSignal> ().To<OnPvpFindOpponentsStatusCommand> ();
			commandBinder.Bind<SendPvpStartSignal>().To<SendPvpStartCommand>() ;
			commandBinder.Bind<OnPvpStartSignal>().To<OnPvpStartCommand>();
			commandBinder.Bind<OnPvpStartStatusSignal>().To<OnPvpStartStatusCommand>();
			commandBinder.Bind<SendPvpEndSignal> ().To <SendPvpEndCommand>();
			commandBinder.Bind<OnPvpEndSignal>().To<OnPvpEndCommand>();
			commandBinder.Bind<OnPvpEndStatusSignal>().To<OnPvpEndStatusCommand>();
			commandBinder.Bind<SendChangeTeamFormationIDSignal> ().To<SendChangeTeamFormationIDCmd>();
			commandBinder.Bind<OnChangeFormationSignal>().To<OnChangeFormationCommand>();
			commandBinder.Bind<OnChangeFormationStatusSignal>().To<OnChangFormationStatusCommand>() ;
			// Two send signals, for the full and the current leaderboard, share the single On and
			// On…Status pair below.
			commandBinder.Bind<SendGetLeaderBoardSignal> ().To<SendGetLeaderBoardCommand>();
			commandBinder.Bind<SendGetCurrentLeaderBoardSignal>().To<SendGetCurrentLeaderBoardCommand>();
			commandBinder.Bind<OnGetLeaderBoardSignal>().To<OnGetLeaderBoardCommand>();
			commandBinder.Bind<OnGetLeaderBoardStatusSignal>().To<OnGetLeaderBoardStatusCommand>();
			// StartCaveBattleSignal and the arena popup signals each run one command.
			commandBinder.Bind<StartCaveBattleSignal> ().To<StartCaveBattleCmd> ();
			commandBinder.Bind<ShowArenaPopupSignal> ().To<ShowArenaPopupCmd> ();
			commandBinder.Bind<ShowSecondArenaPopupSignal> ().To<ShowSecondArenaPopupCmd> ();
			commandBinder.Bind<ShowSecondArenaEndSeasonRewardSignal> ().To<ShowSecondArenaEndSeasonRewardCmd> ();
			commandBinder.Bind<ShowSecondArenaDownRankSignal> ().To<ShowSecondArenaDownRankCmd> ();
			commandBinder.Bind<ShowTapAddFriendPopupSignal> ().To<ShowTapAddFriendPopupCmd> ();
			commandBinder.Bind<ShowArenaLeaderBoardPopupSignal>().To<ShowArenaLeaderBoardPopupCmd>();
			commandBinder.Bind<ShowArenaRecordPopupSignal>().To<ShowArenaRecordPopupCmd>();
			commandBinder.Bind<ShowSecondArenaRecordPopupSignal>().To<ShowSecondArenaRecordPopupCmd>();
			commandBinder.Bind<ShowArenaRewardPopupSignal>().To<ShowArenaRewardPopupCmd> ();
			commandBinder.Bind<OnPvpUpdateRankSignal>().To<OnPvpUpdateRankCommand>() ;
			commandBinder.Bind<SHowArenaUserInfoSignal>().To<ShowArenaUserInfoCmd> () ;
			commandBinder.Bind<SendPvpEnhanceFormationSignal>() .To<SendPvpEnhanceFormationCommand>();
			commandBinder.Bind<OnPvpEnhanceFormationSignal> ().To<OnPvpEnhanceFormationCommand>();
			commandBinder.Bind<OnPvpEnhanceFormationStatusSignal> ().To<OnPvpEnhanceFormationStatusCommand> ();
			commandBinder.Bind<ShowFormationEnhanceConfirmPopupSignal>().To<ShowFormationEnhanceConfirmPopupCmd>();

			// The arena and PvP views are each given their mediator on registration.
			mediationBinder.Bind<FormationSelectionButtonView> ().To<FormationSelectionButtonMediator> ();
			mediationBinder.Bind<ArenaChangeTeamBtn> ().To<ArenaChangeTeamBtnMediator> ();
			mediationBinder.Bind<PvpTeamStatsView>().To<PvpTeamStatsMediator>();
			mediationBinder.Bind<PvpInterfaceView>().To<PvpInterfaceMediator>() ;
			mediationBinder.Bind<PvpResultView>().To<PvpResultMediator>() ;
			mediationBinder.Bind<ArenaOpponentView>().To<ArenaOpponentMediator>() ;
			mediationBinder.Bind<ArenaPopup>().To<ArenaPopupMediator>();
			mediationBinder.Bind<FormationCard>().To<FormationCardMediator>();
			mediationBinder.Bind<PvpPreBattleView>().To<PvpPreBattleMediator>() ;
			mediationBinder.Bind<SecondArenaPopup>().To<SecondArenaPopupMediator>();
			
			// The crusade result and map-refresh signals are listener-only singletons. Starting a
			// crusade battle and showing its rule popup are command mappings.
			injectionBinder.Bind<DisplayResultDataByNodeIdSignal>().ToSingleton();
			injectionBinder.Bind<RefreshCrusadeMapSignal>().ToSingleton();
			commandBinder.Bind<StartCrusadeBattleSignal> ().To<StartCrusadeBattleCmd>();
			commandBinder.Bind<ShowCrusadeRulePopupSignal>().To<ShowCrusadeModeRulePopupCmd>();
			
			mediationBinder.Bind<CrusadeResultView>().To<CrusadeResultMediator>();
			mediationBinder.Bind<CrusadeScreenView>().To<CrusadeScreenMediator>();
			mediationBinder.Bind<CrusadeMapView>().To<CrusadeMapMediator>();
			
			// The download-asset progress signals are shared singletons. The progress-bar view
			// gets its mediator on registration.
			injectionBinder.Bind<InitDownloadAssetProgressBarSignal>().ToSingleton();
			injectionBinder.Bind<UpdateDownloadAssetProgressBarSignal>().ToSingleton();
			injectionBinder.Bind<FinishDownloadAssetSignal>().ToSingleton();
			injectionBinder.Bind<HideDownloadAssetsProgressBarSignal>().ToSingleton();
			mediationBinder.Bind<DownloadAssetProgressBar>().To<DownloadAssetProgressBarMediator>();

			// The mine-view signals are listener-only singletons, and the mine popups are command
			// mappings.
			injectionBinder.Bind<ShowMineSelectModeSignal>().ToSingleton();
			injectionBinder.Bind<HideMineSelectModeSignal>().ToSingleton();
			injectionBinder.Bind<UpdateMyMineViewSignal>().ToSingleton();
			injectionBinder.Bind<GoldCavePlunderResultSignal>().ToSingleton();
			commandBinder.Bind<ShowMyMineProgressPopupSignal>().To<ShowMyMineProgressPopupCmd>();
			commandBinder.Bind<ShowMyMinePlunderPopupSignal>().To<ShowMyMinePlunderPopupCmd>();
			commandBinder.Bind<ShowMyMineMemberTeamPopupSignal>().To<ShowMyMineMemberTeamPopupCmd>();
			mediationBinder.Bind<MyMineProgressPopup>().To<MyMineProgressPopupMediator>();
			mediationBinder.Bind<MyMineView>().To<MyMineMediator>();
			mediationBinder.Bind<MyMineProducedView> ().To<MyMineProducedMeditor>();

			// SetActiveInterfaceViewSignal is a shared singleton. The tutorial dungeon start view
			// gets its mediator on registration.
			injectionBinder.Bind<SetActiveInterfaceViewSignal>().ToSingleton();
			mediationBinder.Bind<TutorialDungeonStart>().To<TutorialDungeonStartMediato>();
			commandBinder.Bind<ShowFadeScreenPopupSignal>().To<ShowFadeScreenPopupCmd>();
			commandBinder.Bind<PlaySilentNotiOnButton>().To<PlaySilentNotiOnButtonCmd>();
			commandBinder.Bind<StopSilentNotiOnButton>().To<StopSilentNotiOnButtonCmd>();
			// The bound command type here is ShowStoryLineDialogPopup.
			commandBinder.Bind<ShowStoryLineDialogSignal>().To<ShowStoryLineDialogPopup>();
			commandBinder.Bind<ShowStoryLineRewardPopupSignal>().To<ShowStoryLineRewardPopupCmd>();
			commandBinder.Bind<ShowSlotMachinePopupSignal>().To<ShowSlotMachinePopupCmd>();
			commandBinder.Bind<ShowBuySlotMachineTokenPopupSignal>().To<ShowBuySlotMachineTokenPopupCmd>();
			commandBinder.Bind<ShowSlotMachineRulePopupSignal>().To<ShowSlotMachineRulePopupCmd>();
			mediationBinder.Bind<SlotMachinePopup>().To<SlotMachineMediator>();
			mediationBinder.Bind<BuySlotMachineTokenPopup>().To<BuySlotMachineTokenMediator>();

			//tutorial
			injectionBinder.Bind<UpdateTutAnchorObjectSignal>().ToSingleton();
			// These tutorial-related signals are listener-only singletons bound one per type.
			injectionBinder.Bind<HideTeamMofifyMaskPopupSignal>().ToSingleton();
			injectionBinder.Bind<FinishLoadSceneWithAllRequirementSignal>().ToSingleton();
			injectionBinder.Bind<OnChangeTeamTabSignal>().ToSingleton();
			injectionBinder.Bind<OnUpdateSwitchMateSignal>().ToSingleton();
			injectionBinder.Bind<ChangeScenarioMapDifficultySignal>().ToSingleton();
			injectionBinder.Bind<ChangeWorldmapRegionSignal>().ToSingleton();
			injectionBinder.Bind<OnResetEnterDungeonSignal>().ToSingleton();
			injectionBinder.Bind<HideKeyRecoveryInfoPopupSignal>().ToSingleton();
			injectionBinder.Bind<ChangeInventorySortingTabsignal>().ToSingleton();
			//cmd
			commandBinder.Bind<ChangeTeamTabSignal>().To<ChangeTeamTabCmd>();
			// Video, step reward and notification signals each run one command per dispatch.
			commandBinder.Bind<PlayFullScreenVideoSignal>().To<PlayFullScreenVideoCmd>();
			commandBinder.Bind<SendStepRewardSignal>().To<SendStepRewardCmd>();
			commandBinder.Bind<CheckRewardPopupAndDispatchTutorialSignal>().To<CheckRewardPoupAndDispathTutorialCmd>();
			commandBinder.Bind<ShowSecretShopAppearNotiSinal>().To<ShowSecretShopAppearNotiCmd>();
			commandBinder.Bind<ShowNewEliteDungeonUnlockNotiSignal>().To<ShowNewEliteDungeonUnlockNotiCmd>();
			commandBinder.Bind<ShowStoryLineRewardNotyfiSignal>().To<ShowStoryLineRewardNotifyCmd>();
			commandBinder.Bind<ShowFirstMainQuestPopupNotifySignal>().To<ShowFirstMainQuestPopupNotifyCmd>();
			// The asset-config, chat-preview, localization and slot-validation commands are single
			// mappings, not part of the StartSignal chain.
			commandBinder.Bind<LoadAssetsVersionConfigSignal>().To<LoadAssetsVersionConfigCmd>();
			commandBinder.Bind<InstantiateChatPreviewSignal>().To<InstantiateChatPreviewCmd>();
			commandBinder.Bind<DownloadLocalizationSignal>().To<DownloadLocalizationCmd>();
			commandBinder.Bind<ValidateInventorySlotSignal>().To<ValidateInventorySlotCmd>();
			
			commandBinder.Bind<ShowElementCounterPopupSignal>().To<ShowElementCounterPopupCmd>();
			commandBinder.Bind<ShowTooltipAtPositionSignal>().To<ShowTooltipAtPositionCmd>();
			
			commandBinder.Bind<ValidateDungeonEnterCountSignal>().To<ValidateDungeonEnterCountCmd>();
			commandBinder.Bind<ShowSellItemMaskPopupSignal>().To<ShowSellItemMaskPopupCmd>();
			
			commandBinder.Bind<InitAtlasDynamicSignal>().To<InitAtlasDynamicCmd>();
			commandBinder.Bind<ShowInventoryCardTooltipSignal>().To<ShowInventoryCardTooltipCmd>();
			commandBinder.Bind<ShowHeroRankUpInfoPopupSignal>().To<ShowHeroRankUpInfoPopupCmd>();
			commandBinder.Bind<ShowScrollDescriptionPopupSignal>().To<ShowScrollDescriptionPopupCmd>();
			commandBinder.Bind<ReShowCaveTeamFormationPopupSignal>().To<ReShowCaveTeamFormationPopupCmd>();
			// InitFontSignal runs InitFontCmd on each dispatch.
			commandBinder.Bind<InitFontSignal>().To<InitFontCmd>();
			// Both types are fully qualified, taking the signal from rot.main.signals and the
			// command from rot.main.sort.
			commandBinder.Bind<rot.main.signals.InstantiateInventorySortingPanelSignal>().To<rot.main.sort.InstantiateInventorySortingPanelCmd>();
			commandBinder.Bind<InstantiateBoughtPanelSignal>().To<InstantiateBoughtPanelCmd>();

			//mediator
			mediationBinder.Bind<TutAnchorView>().To<TutAnchorMediator>();

			// SwitchMateTable, RaidPreparationPopup, SellItemMaskPopup, KeyRecoveryInfoPopup,
			// HeroPreviewInBookPopup and InventorySortingPanelView each get their mediator on
			// registration.
			mediationBinder.Bind<SwitchMateTable> ().To<SwitchMateTableMediator>();

			mediationBinder.Bind<RaidPreparationPopup>().To<RaidPreparationPopupMediator>();
			
			mediationBinder.Bind<SellItemMaskPopup>().To<SellItemMaskPopupMediator>();
			
			mediationBinder.Bind<KeyRecoveryInfoPopup>().To<KeyRecoveryInfoPopupMediator>();

			mediationBinder.Bind<HeroPreviewInBookPopup>().To<HeroPreviewInBookPopupMediator>();
			
			mediationBinder.Bind<InventorySortingPanelView>().To<rot.main.sort.InventorySortingPanelMediator>();
			
			
			//login
			injectionBinder.Bind<HideChatPreviewSignal>().ToSingleton();
			// The maintenance and server notification popups are single command mappings.
			commandBinder.Bind<NotifyServerMaintenanceSignal>().To<NotifyServerMaintenaceCmd>();
			commandBinder.Bind<ShowServerNotifyPopupSignal>().To<ShowServerNotifyPopupCmd>();
			
			//daily boss
			injectionBinder.Bind<OnChangeDailyBossModeSgnal>().ToSingleton();
			// The daily-boss UI signals are listener-only singletons, and the daily-boss show and
			// validate signals are commands.
			injectionBinder.Bind<OnChangeDailyBossDifficultySignal>().ToSingleton();
			injectionBinder.Bind<HideDailyBossToolTipSignal>().ToSingleton();
			injectionBinder.Bind<HideDailyBossBriefingSignal>().ToSingleton();
			commandBinder.Bind<ChangeDailyBossModeSignal>().To<ChangeDailyBossModeCmd>();
			commandBinder.Bind<ChangeDailyBossDifficultySignal>().To<ChangeDailyBossDifficultyCmd>();
			commandBinder.Bind<ShowDailyBossUISignal>().To<ShowDailyBossUICmd>();
			commandBinder.Bind<FinishDailyBattleSignal>().To<FinishDailyBattleCmd>();
			commandBinder.Bind<ShowDailyBossToolTipSignal>().To<ShowDailyBossToolTipCmd>();
			commandBinder.Bind<ValidateEnterDailyBossSignal>().To<ValidateEnterDailyBossCmd>();
			commandBinder.Bind<ShowDailyBossBriefingSignal>().To<ShowDailyBossBriefingCmd>();
			commandBinder.Bind<ShowDailyBossHeroPopupSignal>().To<ShowDailyBossHeroPopupCmd>();
			mediationBinder.Bind<DailyBossUI>().To<DailyBossUIMediator>();
			mediationBinder.Bind<DailyBossModeView>().To<DailyBossModeMediator>();
			mediationBinder.Bind<DailyBossDifficultyView>().To<DailyBossDifficultyMediator>();
			mediationBinder.Bind<DailyBossInfoView>().To<DailyBossInfoMediator>();
			mediationBinder.Bind<DailyBossRewardView>().To<DailyBossRewardMediator>();
			mediationBinder.Bind<DailyBossChanceView>().To<DailyBossChanceMediator>();
			mediationBinder.Bind<DailyBossToolTip>().To<DailyBossToolTipMediator>();
			mediationBinder.Bind<DailyBossInventoryView>().To<DailyBossInventoryMediator>();
			mediationBinder.Bind<DailyBossHeroPopup>().To<DailyBossHeroMediator>();
			mediationBinder.Bind<DailyBossInventoryItemView>().To<DailyBossInventoryItemMediator>();
			mediationBinder.Bind<DailyBossBriefingPopup>().To<DailyBossBriefingPopupMediator>();
			
			//Defense mode
			injectionBinder.Bind<OnChangeDefenseModeDifficultySignal>().ToSingleton();
			// Defense-mode UI signals are listener-only singletons. The difficulty, shop, chest
			// and summon signals run commands.
			injectionBinder.Bind<HideDefenseModeUISignal>().ToSingleton();
			injectionBinder.Bind<HideDefenseModeChestTooltipSignal>().ToSingleton();
			injectionBinder.Bind<HideDefenseModeBriefingSignal>().ToSingleton();
			injectionBinder.Bind<ShowNextWaveSignal>().ToSingleton();
			injectionBinder.Bind<HideNextWaveSignal>().ToSingleton();
			injectionBinder.Bind<ShowMysticChestSignal>().ToSingleton();
			injectionBinder.Bind<UpdateDefensePointUISignal>().ToSingleton();
			injectionBinder.Bind<OnSummonSubordinateMonsterSignal>().ToSingleton();
			commandBinder.Bind<ChangeDefenseModeDifficultySignal>().To<ChangeDefenseModeDifficultyCmd>();
			commandBinder.Bind<ShowDefenseModeUISignal>().To<ShowDefenseModeUICmd>();
			commandBinder.Bind<ShowDefenseModeChestTooltipSignal>().To<ShowDenfenseModeChestTooltipCmd>();
			commandBinder.Bind<ShowDefenseModeBriefingSignal>().To<ShowDefenseModeBriefingCmd>();
			commandBinder.Bind<ValidateDefenseModeTeamSignal>().To<ValidateDefenseModeTeamCmd>();
			// ValidateArenaTeamSignal is bound among the defense-mode mappings but runs its own
			// arena validation command.
			commandBinder.Bind<ValidateArenaTeamSignal>().To<ValidateArenaTeamCmd>();
			commandBinder.Bind<ShowDefenseModeHeroAndItemSignal>().To<ShowDefenseModeHeroAndItemCmd>();
			commandBinder.Bind<ShowDefenseModeShopSignal>().To<ShowDefenseModeShopCmd>();
			commandBinder.Bind<FinishDefenseBattleSignal>().To<FinishDefenseBattleCmd>();
			commandBinder.Bind<SpawnDestructibleChestSignal>().To<SpawnDestructibleChestCmd>();
			commandBinder.Bind<DropItemSignal>().To<DropDefenseItemCmd>();
			commandBinder.Bind<RemoveChestSignal>().To<RemoveChestCmd>();
			commandBinder.Bind<SummonSubordinateMob>().To<SummonSubordinateMobCmd>();
			commandBinder.Bind<ShowDefenseModeRulePopupSignal>().To<ShowDefenseModeRulePopupCmd>();
			mediationBinder.Bind<DefenseModeUI>().To<DefenseModeUIMediator>();
			mediationBinder.Bind<DefenseModeDifficultyView>().To<DefenseModeDifficultyMediator>();
			mediationBinder.Bind<DefenseModeInfoView>().To<DefenseModeInfoMediator>();
			mediationBinder.Bind<DefenseModeChestTooltip>().To<DefenseModeChestTooltipMediator>();
			mediationBinder.Bind<DefenseModeHeroAndItemPopup>().To<DefenseModeHeroAndItemMediator>();
			mediationBinder.Bind<DefenseModeInventoryView>().To<DefenseModeInventoryMediator>();
			mediationBinder.Bind<DefenseModeInventoryItemView>().To<DefenseModeInventoryItemMediator>();
			mediationBinder.Bind<DefenseModeBriefingPopup>().To<DefenseModeBriefingMediator>();
			mediationBinder.Bind<DefenseInterfaceView>().To<DefenseInterfaceMediator>();

			// The scroll-summon info and confirm popups are command mappings.
			// ScrollSummonInfoPopup gets its mediator on registration.
			commandBinder.Bind<ShowScrollSummonInfoPopupSignal>().To<ShowScrollSummonInfoPopupCmd>();
			commandBinder.Bind<ShowScrollSummonConfirmPopupSignal>().To<ShowScrollSummonConfirmPopupCmd>();
			mediationBinder.Bind<ScrollSummonInfoPopup>().To<ScrollSummonInfoMediator>();
			
			//StarChest
			new rot.main.starchest.StarChestBindingConfig(injectionBinder, commandBinder, mediationBinder);
			
			//Guild
			new rot.main.guild.GuildBindingConfig(injectionBinder, commandBinder, mediationBinder);
			
			// These config objects receive the same three binders and are not kept afterwards, so
			// any effect they have happens inside their constructors. Whatever they bind lands in
			// this context's binders, after everything bound above in this method.
			new MainContextExtendBindingConfig(injectionBinder, commandBinder, mediationBinder);
			
			new rot.main.giftbox.GiftBoxBindingConfig(injectionBinder, commandBinder, mediationBinder);

			new rot.main.releaseNewHero.ReleaseNewHeroBindingConfig(injectionBinder, commandBinder, mediationBinder);
			
			new rot.main.hopscotchX.HopscotchXBindingConfig(injectionBinder, commandBinder, mediationBinder);
			
			new rot.main.lockFunction.LockFunctionBindingConfig(injectionBinder, commandBinder, mediationBinder);

			// The scenario-clear and in-charge event signals are listener-only singletons, and
			// their views get mediators on registration.
			injectionBinder.Bind<UpdateScenarioClearEventSignal>().ToSingleton();
			injectionBinder.Bind<UpdateInChargeEventSignal>().ToSingleton();
			mediationBinder.Bind<ScenarioClearView>().To<ScenarioClearMediator>();
			mediationBinder.Bind<InChargeRewardView>().To<InChargeRewardMediator>();
			
			// The socket-gem result signals are shared singletons. Each socket-gem popup and
			// fusion-material change runs its own command.
			injectionBinder.Bind<ShowSocketGemSelectedToEquipSignal>().ToSingleton();
			injectionBinder.Bind<UpdateSocketGemFusionMaterialSignal>().ToSingleton();
			injectionBinder.Bind<OnRemoveSocketGemSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnInsertSocketGemSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnReplaceSocketGemSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnFusionSocketGemSuccessSignal>().ToSingleton();
			commandBinder.Bind<ShowSocketGemInfoPopupSignal>().To<ShowSocketGemInfoPopupCmd>();
			commandBinder.Bind<ShowSocketGemEquipPopupSignal>().To<ShowSocketGemEquipPopupCmd>();
			commandBinder.Bind<ShowSocketGemAddedInfoPopupSignal>().To<ShowSocketGemAddedInfoPopupCmd>();
			commandBinder.Bind<ShowSocketGemInventoryInfoPopupSignal>().To<ShowSocketGemInventoryInfoPopupCmd>();
			commandBinder.Bind<ShowSocketGemFusionPopupSignal>().To<ShowSocketGemFusionPopupCmd>();
			commandBinder.Bind<ShowSocketGemFusionSuccessPopupSignal>().To<ShowSocketGemFusionSuccessPopupCmd>();
			commandBinder.Bind<ShowSocketGemPlacePopupSignal>().To<ShowSocketGemPlacePopupCmd>();
			commandBinder.Bind<AddSocketGemFusionMaterialSignal>().To<AddSocketGemFusionMaterialCmd>();
			commandBinder.Bind<RemoveSocketGemFusionMaterialSignal>().To<RemoveSocketGemFusionMaterialCmd>();
			mediationBinder.Bind<SocketGemEquipPopup>().To<SocketGemEquipPopupMediator>();
			mediationBinder.Bind<SocketGemFusionPopup>().To<SocketGemFusionPopupMediator>();
			mediationBinder.Bind<SocketGemAddedInfoPopup>().To<SocketGemAddedInfoPopupMediator>();
			
			// OnSecondVipClaimDailySuccessSignal is a shared singleton, and the VIP gift popups
			// are command mappings.
			injectionBinder.Bind<OnSecondVipClaimDailySuccessSignal>().ToSingleton();
			commandBinder.Bind<ShowVIPGiftPopupSignal>().To<ShowVIPGiftPopupCmd>();
			commandBinder.Bind<ShowVipPromotionGiftPopupSignal>().To<ShowVipPromotionGiftPopupCmd>();
			commandBinder.Bind<ShowVIPGiftRulePopupSignal>().To<ShowVIPGiftRulePopupCmd>();
			mediationBinder.Bind<VIPGiftPopup>().To<VIPGiftPopupMediator>();
			
			// The flip-card success and refresh signals are shared singletons, and the flip-card
			// popups run commands.
			injectionBinder.Bind<OnTOAKFlipCardSuccessSignal>().ToSingleton();
			injectionBinder.Bind<RefreshTOAKSignal>().ToSingleton();
			commandBinder.Bind<ShowTOAKPopupSignal>().To<ShowTOAKPopupCmd>();
			commandBinder.Bind<ShowTOAKRulePopupSignal>().To<ShowTOAKRulePopupCmd>();
			commandBinder.Bind<ShowTOAKReceivePopupSignal>().To<ShowTOAKReceivePopupCmd>();
			mediationBinder.Bind<TwoOfAKindPopup>().To<TwoOfAKindMediator>();
			mediationBinder.Bind<TOAKCardView>().To<TOAKCardMediator>();
			
			// Removing a passive is only a listener-only signal, while attaching one runs
			// OnAttachPassiveCmd. PassiveContainerView gets its mediator on registration.
			injectionBinder.Bind<OnRemovePassiveSignal>().ToSingleton();
			commandBinder.Bind<OnAttachPassiveSignal>().To<OnAttachPassiveCmd>();
			mediationBinder.Bind<PassiveContainerView>().To<PassiveContainerMediator>();
		}
	}
}
