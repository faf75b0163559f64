/*
 * Gathers several hundred signal objects as properties of one class, so that code holding a single
 * SignalManager instance can reach any of them. Every property carries [Inject], so StrangeIoC
 * fills each one with whatever its context binds to that property's type when this object goes
 * through injection. The only method, Initialization, passes this instance to Service.Set with
 * SignalManager as the type argument. The class neither dispatches nor listens to anything itself.
 * What happens when a property is used depends entirely on the context's bindings and on the code
 * that reads the property.
 */
using DataSource;
using Defination;
using GooglePlayGames;
using drataTo.Utils.Core;
using rot.main.asset;
using rot.main.context.signal;
using rot.main.datamanager;
using rot.main.endSeasonSecondArena.command;
using rot.main.mediation;
using rot.main.secondArena.prepare.command.request;
using rot.main.signals;
using rot.main.starchest;
using strange.extensions.signal.impl;
using rot.main.tutorialSignal;
using UnityEngine;

namespace rot.main.datamanager
{
	/// <summary>
	/// A plain class rather than a Unity component, with no declared constructor, so it has only
	/// the implicit parameterless one. Every member is public, and each property has a public
	/// setter, which is what lets the injector assign it from outside. The same access lets any
	/// code holding the instance read or overwrite a property. Declaration order carries no
	/// meaning. Each property is resolved on its own from its declared type, so lines can be moved
	/// or regrouped without changing which instance arrives.
	/// </summary>
	public class SignalManager
	{
        /// <summary>
        /// Injection matches this property by its type, FinishLoadWorldMapSignal, and never by its
        /// name; whatever instance the context has bound to that type is what lands here. Suppose
        /// the injector has not yet run on this object, or the object was built with new and never
        /// injected. Then the property is null, and any member call through it throws
        /// NullReferenceException. The same holds for every property below.
        /// </summary>
        [Inject]public FinishLoadWorldMapSignal finishLoadWorldMapSignal { get; set;}
        /// <summary>
        /// Unqualified type names such as this one are looked up in order: first in
        /// rot.main.datamanager, then in rot.main and rot, then in the global namespace, and only
        /// after that in the namespaces brought in by the using directives at the top. Adding a
        /// type with the same name to one of the nearer namespaces would quietly take over this
        /// reference and change what gets injected. If two of the imported namespaces each define
        /// the name, the build stops with an ambiguity error.
        /// </summary>
        [Inject]public SendReadNewSeasonRankDownGradeNotificationSignal sendReadNewSeasonRankDownGradeNotificationSignal { get; set;}
        [Inject]public SendClaimSecondArenaEndSeasonRewardSignal sendClaimSecondArenaEndSeasonRewardSignal { get; set;}
        [Inject]public SendEndSecondArenaBattleSignal sendEndSecondArenaBattleSignal { get; set;}
        /// <summary>
        /// The rot.main.signals prefix is not needed to find the type, since that namespace is
        /// already imported, but it pins the reference to that namespace. A type with the same name
        /// in rot.main.datamanager, or in any other imported namespace, can then neither redirect
        /// nor make ambiguous this reference. Dropping the prefix is only as safe as the name's
        /// uniqueness across all of those namespaces.
        /// </summary>
        [Inject]public rot.main.signals.SetupSecondArenaResultSignal setupSecondArenaResultSignal { get; set;}
        [Inject]public rot.main.signals.OnFinishChangeSceneSignal onFinishChangeSceneSignal { get; set;}
        [Inject]public rot.main.signals.LoadSignInSceneSignal loadSignInSceneSignal { get; set;}
        [Inject]public rot.main.signals.LoadMainSceneSignal loadMainSceneSignal { get; set;}
        [Inject]public rot.main.signals.OpenMapEditorSignal openMapEditorSignal { get; set;}
		[Inject]public rot.main.signals.OpenTeamEditorSignal openTeamEditorSignal { get; set;}
		[Inject]public rot.main.signals.StartBattleArenaSignal startBattleArenaSignal { get; set;}
		[Inject]public rot.main.signals.StartTutorialDungeonSignal startTutorialDungeonSignal { get; set;}
		[Inject]public rot.main.signals.ChangeBattleSceneSignal changeBattleSceneSignal { get; set;}
		/// <summary>
		/// The property is named loadSceneTeamEditor while its type is LoadSceneTeamEditorSignal.
		/// Callers reach it only by the property name, and injection looks only at the type.
		/// Renaming the property therefore leaves the injected instance unchanged but breaks every
		/// reader that uses the old name.
		/// </summary>
		[Inject]public rot.main.signals.LoadSceneTeamEditorSignal loadSceneTeamEditor { get; set;}
		[Inject]public rot.main.signals.LoadSceneWordMapSignal loadSceneWordMapSignal { get; set;}
        [Inject]public SendStartSecondArenaBattleSignal sendStartSecondArenaBattleSignal { get; set;}
		[Inject]public rot.main.signals.LoadSceneCrusadeMapSignal loadSceneCrusadeMapSignal	{ get; set; }
		[Inject]public rot.main.signals.EnterPvPArenaSignal enterPvPArenaSignal				{ get; set; }
		[Inject]public rot.main.signals.EnterCaveBattleArenaSignal enterCaveBattleArenaSignal	{ get; set; }
		[Inject]public rot.main.signals.ShowTapAddFriendPopupSignal showTapAddFriendPopupSignal { get; set; }
		[Inject]public rot.main.signals.EnterCrusadeBattleSignal enterCrusadeBattleSignal	{ get; set; }
		[Inject]public rot.main.signals.LoadScenePvpSignal loadScenePvpSignal				{ get; set; }
		[Inject]public rot.main.signals.GoToNodeSignal goToNodeSignal						{ get; set; }
		[Inject]public rot.main.signals.EnterTowerArenaSignal enterTowerArenaSignal			{ get; set; }
		[Inject]public rot.main.signals.GotoNextTowerWaveSignal gotoNextTowerWaveSignal		{ get; set; }
		/// <summary>
		/// The setter is public, so code can assign a different instance after injection. Listeners
		/// added to the earlier instance stay on that object, so later dispatches through the newly
		/// assigned one would not reach them. Code that reads this property before and after such
		/// an assignment would be talking to two separate objects.
		/// </summary>
		[Inject]public rot.main.signals.ChangeGameModeSignal changeGameModeSignal			{ get; set; }
		[Inject]public rot.main.signals.OpenLoadingScreenSignal openLoadingScreenSignal		{ get; set; }
		[Inject]public rot.main.signals.LoadLevelCompletedSignal loadLevelCompletedSignal	{ get; set; }
		[Inject]public rot.main.signals.LoadLevelUpdateProgressSignal loadLevelUpdateProgressSignal	{ get; set; }
		[Inject]public rot.main.signals.LoadLevelAssetNameSignal loadLevelAssetNameSignal	{ get; set; }
		[Inject]public rot.main.signals.HideWorldMapSignal hideWorldMapSignal	{ get; set; }
		[Inject]public rot.main.signals.ReShowWorldMapSignal reShowWorldMapSignal	{ get; set; }
		[Inject]public rot.main.signals.UpdateLoadingProgressCompletedSignal updateLoadingProgressCompletedSignal	{ get; set; }
		[Inject]public rot.main.signals.ReShowCrusadeMapSignal reShowCrusadeMapSignal	{ get; set; }
		[Inject]public rot.main.signals.EnterTowerTutorialSignal enterTowerTutorialSignal	{ get; set; }
		[Inject]public rot.main.signals.RetainSequenceByLoadModelSignal retainSequenceByLoadModelSignal	{ get; set; }
		[Inject]public rot.main.signals.FinishLoadSceneWithAllRequirementSignal finishLoadSceneWithAllRequirementSignal	{ get; set; }
		[Inject]public rot.main.signals.StartDailyDungeonSignal startDailyDungeonSignal { get; set;}
		[Inject]public rot.main.signals.StartDefenseDungeonSignal startDefenseDungeonSignal { get; set;}
		[Inject]public rot.main.signals.GotoNextDefenseWaveSignal gotoNextDefenseWaveSignal { get; set;}
		[Inject]public rot.main.signals.LoadSceneGuildMapSignal loadSceneGuildMapSignal		{ get; set; }
		/// <summary>
		/// The name updateSecondArenaPersonalInfo drops the Signal suffix that its type
		/// UpdateSecondArenaPersonalInfoSignal carries, and the next line does the same with
		/// checkingSeasonTimeSecondArena. Readers must use the shorter property names exactly,
		/// because injection pays no attention to them.
		/// </summary>
		[Inject]public rot.main.signals.UpdateSecondArenaPersonalInfoSignal updateSecondArenaPersonalInfo { get; set; }
		[Inject]public rot.main.signals.CheckingSeasonTimeSecondArenaSignal checkingSeasonTimeSecondArena { get; set; }
		[Inject]public rot.main.signals.SaveConnectionLostParameterSignal saveConnectionLostParameterSignal { get; set; }
		/// <summary>
		/// These entries switch back to unqualified types, OnConnectionLostSignal and
		/// StartSignalPart2, written exactly as they stand. Each one depends on the namespace
		/// lookup order that governs every unqualified name in this list.
		/// </summary>
		[Inject]public OnConnectionLostSignal onConnectionLostSignal { get; set;}
		[Inject]public StartSignalPart2 startSignalPart2 { get; set;}
		[Inject]public rot.main.signals.SaveMapSignal saveMapSignal { get; set;}
		[Inject]public rot.main.signals.LoadMapSignal loadMapSignal { get; set;}
		[Inject]public rot.main.signals.LoadDungeonDataSignal loadDungeonDataSignal { get; set;}
		[Inject]public UserSyncGoldSignal userSyncGoldSignal { get; set;}
		[Inject]public UserSyncGemSignal userSyncGemSignal { get; set;}
		[Inject]public UserSetExpSignal userSetExpSignal { get; set;}
		[Inject]public UserLevelUpSignal userLevelUpSignal { get; set;}
		[Inject]public InitTeamDataSignal initTeamDataSignal { get; set;}
		[Inject]public rot.main.signals.SaveLoginDataSignal saveLoginDataSignal				{ get; set; }
		[Inject]public SendReadSimplifiedUserDataIngameSignal sendReadSimplifiedUserDataIngameSignal	{ get; set; }
		[Inject]public SendReadSimplifiedUserDataOutgameSignal sendReadSimplifiedUserDataOutgameSignal	{ get; set; }
		[Inject]public rot.main.signals.SendCheckSocialDataSignal sendCheckSocialDataSignal	{ get; set; }
		[Inject]public rot.main.signals.SendCheckUserIdSignal sendCheckUserIdSignal			{ get; set; }
		[Inject]public rot.main.signals.SendCheckUserDataSignal sendCheckUserDataSignal		{ get; set; }
		[Inject]public rot.main.signals.BindGameAccountToSocialSignal bindGameAccountToSocialSignal	{ get; set; }
		[Inject]public rot.main.signals.AddItemToInventorySignal addItemToInventorySignal { get; set;}
		[Inject]public rot.main.signals.SummonSubordinateMob summonSubordinateMob { get; set; }
		/// <summary>
		/// SummonMember begins with a capital letter, unlike most of its neighbours. C# identifiers
		/// are case-sensitive, so a reference written as summonMember does not compile against it.
		/// Its type is SummonMemberSignal.
		/// </summary>
		[Inject]public rot.main.signals.SummonMemberSignal SummonMember { get; set; }
		[Inject]public rot.main.signals.SpawnEnemySignal spawnEnemySignal { get; set; }
		[Inject]public rot.main.signals.PauseBattleSignal pauseBattleSignal { get; set; }
		[Inject]public rot.main.signals.PauseGameTimeSignal pauseGameTimeSignal { get; set; }
		[Inject]public rot.main.signals.ExitBattleSceneSignal exitBattleSceneSignal { get; set; }
		[Inject]public rot.main.signals.FinishBattleSignal finishBattleSignal { get; set; }
		[Inject]public rot.main.signals.ReviveLeaderSignal reviveLeaderSignal { get; set; }
		[Inject]public rot.main.signals.ScaleGraySignal scaleGraySignal { get; set; }
		[Inject]public rot.main.signals.ChangeBattleSceneFinishSignal changeBattleSceneFinishSignal { get; set; }
		[Inject]public rot.main.signals.DropGoldSignal dropGoldSignal { get; set; }
		[Inject]public rot.main.signals.DropExpSignal dropExpSignal { get; set; }
		[Inject]public rot.main.signals.ConsumeCoinSignal consumeCoinSignal { get; set; }
		[Inject]public rot.main.signals.FadeSceneSignal fadeSceneSignal { get; set; }
		[Inject]public rot.main.signals.DisableAISignal disableAISignal { get; set; }
		[Inject]public rot.main.signals.SwapHeroSignal swapHeroSignal { get; set; }
		[Inject]public rot.main.signals.KillAllEnemySignal killAllEnemySignal { get; set; }
		[Inject]public rot.main.signals.FinishDungeonBattleSignal finishDungeonBattleSignal { get; set; }
		[Inject]public rot.main.signals.OnSummonSubordinateMonsterSignal onSummonSubordinateMonsterSignal { get; set;}
		/// <summary>
		/// Here the property and its type share the name AddHeroToTeamSignal. Inside this class,
		/// the simple name used as an expression refers to the property, while in a type position
		/// it still means the type; C#'s rule for a member named like its type keeps both uses
		/// valid. Outside the class, callers write instance.AddHeroToTeamSignal.
		/// </summary>
		[Inject]public AddHeroToTeamSignal AddHeroToTeamSignal{ get; set; }
		[Inject]public rot.main.signals.SwapHeroInTeamSignal swapHeroInTeamSignal			{ get; set; }
		/// <summary>
		/// The property is again named exactly like its type. Injection still picks the instance by
		/// the type ChangeDungeonTeamIdSignal alone, so the shared name does not affect what is
		/// injected.
		/// </summary>
		[Inject]public ChangeDungeonTeamIdSignal ChangeDungeonTeamIdSignal					{ get; set; }
		[Inject]public rot.main.signals.CancelAddHeroToTeamSignal cancelAddHeroToTeamSignal	{ get; set; }
		/// <summary>
		/// The property is spelled dismissHeroSinal, while its type is DismissHeroSignal, and
		/// callers must use that spelling. The next line's dismissHeroInArenaSignal has a different
		/// type, DismissHeroInArenaSignal, and is filled on its own.
		/// </summary>
		[Inject]public rot.main.signals.DismissHeroSignal dismissHeroSinal					{ get; set; }
		[Inject]public rot.main.signals.DismissHeroInArenaSignal dismissHeroInArenaSignal	{ get; set; }
		/// <summary>
		/// sendHeroSwitchSignal, sendHeroDismissSignal and sendHeroAddSignal have three distinct
		/// types. A binding for one of them supplies nothing to the other two; each type needs its
		/// own binding before its property can be filled.
		/// </summary>
		[Inject]public SendHeroSwitchSignal sendHeroSwitchSignal							{ get; set; }
		[Inject]public SendHeroDismissSignal sendHeroDismissSignal							{ get; set; }
		[Inject]public SendHeroAddSignal sendHeroAddSignal									{ get; set; }
		[Inject]public rot.main.signals.ShowTeamModifyMaskPopupSignal showTeamModifyMaskPopupSignal	{ get; set; }
		[Inject]public rot.main.signals.HideTeamMofifyMaskPopupSignal hideTeamMofifyMaskPopupSignal	{ get; set; }
		/// <summary>
		/// The property InjectMainScreenSignal is named the same as its type, so from inside this
		/// class the bare name in an expression reads this property.
		/// </summary>
		[Inject]public rot.main.signals.InjectMainScreenSignal InjectMainScreenSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowMainScreenPopupSignal showMainScreenPopupSignal			{ get; set; }
		[Inject]public rot.main.signals.PopupPauseSignal popupPauseSignal							{ get; set; }
		[Inject]public rot.main.signals.PopupRewardSignal popupRewardSignal							{ get; set; }
		[Inject]public rot.main.signals.PopupResultSignal popupResultSignal							{ get; set; }
		[Inject]public rot.main.signals.PopupReviveSignal popupReviveSignal							{ get; set; }
		[Inject]public rot.main.signals.PopupDungeonInfoSignal popupDungeonInfoSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowHeroInfoPopupSignal showHeroInfoPopupSignal				{ get; set; }
		[Inject]public rot.main.signals.HideHeroInfoPopupSignal hideHeroInfoPopupSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowDungeonHeroInfoPopupSignal showDungeonHeroInfoPopupSignal{ get; set; }
		[Inject]public rot.main.signals.ShowHeroAndItemPopupSignal showHeroAndItemPopupSignal		{ get; set; }
		/// <summary>
		/// The name showHeroTeamMateSignal omits the Popup found in its type,
		/// ShowHeroTeamMatePopupSignal. Search for the type name rather than the property name when
		/// tracing how this instance is bound.
		/// </summary>
		[Inject]public rot.main.signals.ShowHeroTeamMatePopupSignal showHeroTeamMateSignal			{ get; set; }
		[Inject]public rot.main.signals.ShowInventoryPopupSignal showInventoryPopupSignal			{ get; set; }
		[Inject]public rot.main.signals.ShowHeroUpgradePopupSignal showHeroUpgradePopupSignal		{ get; set; }
		[Inject]public rot.main.signals.HideHeroUpgradePopupSignal hideHeroUpgradePopupSignal		{ get; set; }
		[Inject]public rot.main.signals.ShowConfirmPopupSignal showConfirmPopupSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowUpgradeConfirmPopupSignal showUpgradeConfirmPopupSignal{ get; set; }
		[Inject]public rot.main.signals.ShowErrorPopupSignal showErrorPopupSignal					{ get; set; }
		[Inject]public rot.main.signals.ShowArenaFormationPopupSignal showArenaFormationPopupSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowCurrentArenaFormationPopupSignal showCurrentArenaFormationPopupSignal	{ get; set; }
		/// <summary>
		/// The name showChestShopSignal stands for the type ShowChestShopPopupSignal. Further down,
		/// quickShowChestSignal holds a separate type, QuickShowChestShopSignal, so the two
		/// properties hold different objects despite their similar names.
		/// </summary>
		[Inject]public rot.main.signals.ShowChestShopPopupSignal showChestShopSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowAchievementPopupSignal showAchievementPopupSignal		{ get; set; }
		[Inject]public rot.main.signals.ShowMainQuestExtensionSignal showMainQuestExtensionSignal		{ get; set; }
		[Inject]public rot.main.signals.ShowCompleteMainQuestNotiPopupSignal showCompleteMainQuestNotiPopupSignal	{ get; set; }
		[Inject]public rot.main.signals.ShowDialogPopupSignal showDialogPopupSignal					{ get; set; }
		[Inject]public rot.main.signals.ShowMainQuestNotiPopupSignal showMainQuestNotiPopupSignal	{ get; set; }
		[Inject]public rot.main.signals.InstantiateUserResourcesPanelSignal instantiateUserResourcesPanelSignal	{ get; set; }
		[Inject]public rot.main.signals.ShowBattleMenuPopupSignal showBattleMenuPopupSignal		{ get; set; }
		[Inject]public rot.main.signals.ShowCampaignMenuPopupSignal showCampaignMenuPopupSignal	{ get; set; }
		[Inject]public rot.main.signals.ShowSignInPopupSignal showSignInPopupSignal				{ get; set; }
		[Inject]public rot.main.signals.ShowSelectServerPopupSignal showSelectServerPopupSignal { get; set; }
		[Inject]public rot.main.signals.HideDungeonBriefingPopupSignal hideDungeonBriefingPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowChallengeFailedPopupSignal showChallengeFailedPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowTowerOfDevilUISignal showTowerOfDevilUISignal { get; set;}
		[Inject]public rot.main.signals.ShowDevilPiecePopupSignal showDevilPiecePopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowDevilAcquireResultPopupSignal showDevilAcquireResultPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowCacheHeroInfoPopupSignal showCacheHeroInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideHeroAndItemPopupSignal hideHeroAndItemPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowEquipmentInfoPopupSignal showEquipmentInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideEquipmentInfoPopupSignal hideEquipmentInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowEquipmentComparerPopupSignal showEquipmentComparerPopupSignal { get; set;}
		/// <summary>
		/// The name showEquipmenPopupSignal lacks the t of its type, ShowEquipmentPopupSignal. It
		/// is also separate from showEquipmentInfoPopupSignal a few lines above, which has a
		/// different type and therefore its own binding.
		/// </summary>
		[Inject]public rot.main.signals.ShowEquipmentPopupSignal showEquipmenPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideEquipEquipmentPopupSignal hideEquipEquipmentPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowCraftEquipmentViewSignal showCraftEquipmentViewSignal { get; set;}
		[Inject]public rot.main.signals.HideBattleMenuPopupSignal hideBattleMenuPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideCampaignMenuPopupSignal hideCampaignMenuPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideArenaFormationPopupSignal hideArenaFormationPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowChatPopupSignal showChatPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowFriendPopupSignal showFriendPopupSignal {get;set;}
		/// <summary>
		/// The friend sub-namespace has to be written out in full. The using for rot.main.signals
		/// imports only the types declared directly in that namespace, never the types in
		/// namespaces nested inside it.
		/// </summary>
		[Inject]public rot.main.signals.friend.ShowFriendInfoSignal showFriendInfoSignal {get;set;}
		[Inject]public rot.main.signals.ShowStatisticsPopupSignal showStatisticsPopupSignal {get;set;}
		[Inject]public rot.main.signals.QuickMoveToFloorSignal quickMoveToFloorSignal {get;set;}
		[Inject]public rot.main.signals.InstantiateTeamFormationSignal instantiateTeamFormationSignal {get;set;}
		[Inject]public rot.main.signals.HideSelectServerPopupSignal hideSelectServerPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowUserInfoPopupSignal showUserInfoPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowUserLevelUpPopupSignal showUserLevelUpPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowChangeNamePopupSignal showChangeNamePopupSignal {get;set;}
		[Inject]public rot.main.signals.SendChangeEquipmentSelectedSignal sendChangeEquipmentSelectedSignal {get;set;}
		[Inject]public rot.main.signals.SendChangeEquipmentSlotSelectedSignal sendChangeEquipmentSlotSelectedSignal {get;set;}
		[Inject]public rot.main.signals.SendEquipEquipmentSignal sendEquipEquipmentSignal {get;set;}
		[Inject]public rot.main.signals.SetEquipEquipmentSignal setEquipEquipmentSignal {get;set;}
		[Inject]public rot.main.signals.DissmissAllSignal dissmissAllSignal {get;set;}
		[Inject]public SendEnhanceHeroSkillSignal sendEnhanceHeroSkillSignal {get;set;}
		[Inject]public AddHeroUpgradeMaterialSignal addHeroUpgradeMaterialSignal {get;set;}
		[Inject]public RemoveHeroUpgradeMaterialSignal removeHeroUpgradeMaterialSignal {get;set;}
		[Inject]public ClickUpgradeSignal clickUpgradeSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroCombinePopupSignal showHeroCombinePopupSignal {get;set;}
		[Inject]public rot.main.signals.HideCombinePopupSignal hideCombinePopupSignal {get;set;}
		[Inject]public CheckCombineRequiredSignal checkCombineRequiredSignal {get;set;}
		[Inject]public AddCombineMaterialSignal addCombineMaterialSignal {get;set;}
		[Inject]public rot.main.signals.ShowCombineConfirmPopupSignal showCombineConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowCombineResultPopupSignal showCombineResultPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroCombineScrollPopupSignal showHeroCombineScrollPopupSignal {get;set;}
		[Inject]public rot.main.signals.HideHeroCombineScrollPopupSignal hideHeroCombineScrollPopupSignal {get;set;}
		[Inject]public rot.main.signals.SelectCombineScrollSignal selectCombineScrollSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroCombineResultPopupSignal showHeroCombineResultPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowEquipmentRankupResultPopupSignal showEquipmentRankupResultPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroCombinePreparePopupSignal showHeroCombinePreparePopupSignal {get;set;}
		[Inject]public SendHeroRankUpSignal sendHeroRankUpSignal {get;set;}
		[Inject]public rot.main.signals.ShowMateListMemberPopupSignal showMateListMemberPopupSignal {get;set;}
		[Inject]public UnlockNextFloorSignal unlockNextFloorSignal {get;set;}
		[Inject]public rot.main.signals.ClaimTowerRewardSignal claimTowerRewardSignal {get;set;}
		[Inject]public SavePlayFloorSignal savePlayFloorSignal {get;set;}
		[Inject]public rot.main.signals.FinishTowerBattleSignal finishTowerBattleSignal {get;set;}
		[Inject]public rot.main.signals.SetupFinalBossSignal setupFinalBossSignal {get;set;}
		[Inject]public rot.main.signals.ReshowTowerOfDevilUiSignal reshowTowerOfDevilUiSignal {get;set;}
		/// <summary>
		/// The types on this and the next few lines do not end in Signal, for example
		/// StartPvpRequestCallback. [Inject] works the same for any type the context binds; the
		/// attribute does not care what kind of object the type describes.
		/// </summary>
		[Inject]public StartPvpRequestCallback startPvpRequestCallback {get;set;}
		/// <summary>
		/// The property is named sendStartTowerOfDevilSignal, but its type is
		/// SendStartTowerOfDevilRequest. The line after it holds a different type,
		/// StartTowerOfDevilRequestCallBack, with a capital B that must be kept when the type is
		/// referenced.
		/// </summary>
		[Inject]public SendStartTowerOfDevilRequest sendStartTowerOfDevilSignal {get;set;}
		[Inject]public StartTowerOfDevilRequestCallBack startTowerOfDevilRequestCallBack {get;set;}
		[Inject]public SendDevilAcquiredRequest sendDevilAcquiredRequest {get;set;}
		[Inject]public rot.main.signals.QuickHeroAddToTeamSignal quickHeroAddToTeamSignal {get;set;}
		/// <summary>
		/// Both the type and the property contain SIgnal with a capital I. Any reference must match
		/// that casing exactly, because identifiers are case-sensitive.
		/// </summary>
		[Inject]public rot.main.signals.QuickHeroSwitchSIgnal quickHeroSwitchSIgnal {get;set;}
		[Inject]public rot.main.signals.QuickHeroDismissSignal quickHeroDismissSignal {get;set;}
		[Inject]public rot.main.signals.ChangeToDFloorSignal changeToDFloorSignal {get;set;}
		[Inject]public rot.main.signals.ChangeToDTowerSignal changeToDTowerSignal {get;set;}
		/// <summary>
		/// TrapSignal is unqualified amid entries that carry the rot.main.signals prefix, so it
		/// resolves through the ordinary lookup rather than being pinned to that namespace.
		/// </summary>
		[Inject]public TrapSignal trapSignal {get;set;}
		[Inject]public rot.main.signals.OnBattleReadySignal onBattleReadySignal {get;set;}
		[Inject]public rot.main.signals.ShakeCameraSignal shakeCameraSignal {get;set;}
		[Inject]public rot.main.signals.DisableCamFollowSignal disableCamFollowSignal {get;set;}
		[Inject]public rot.main.signals.FocusSkillSignal focusSkillSignal {get;set;}
		[Inject]public rot.main.signals.ShowCamVictoryLeaderSignal showCamVictoryLeaderSignal {get;set;}
		[Inject]public rot.main.signals.ShowCamVictoryOnLeaderSignal showCamVictoryOnLeaderSignal {get;set;}
		[Inject]public rot.main.signals.PlayVictoryAnimForTeamSignal playVictoryAnimForTeamSignal {get;set;}
		[Inject]public rot.main.signals.FlashScreenSignal flashScreenSignal {get;set;}
		[Inject]public rot.main.signals.FlashWarningMaskSignal flashWarningMaskSignal {get;set;}
		[Inject]public rot.main.signals.DecayBossCorpseSignal decayBossCorpseSignal {get;set;}
		[Inject]public rot.main.signals.RefreshPvpGameSpeedSignal refreshPvpGameSpeedSignal {get;set;}
		[Inject]public rot.main.signals.OnApplyCCSignal onApplyCCSignal {get;set;}
		[Inject]public rot.main.signals.OnRemoveCCSignal onRemoveCCSignal {get;set;}
		[Inject]public rot.main.signals.OnUnsummonSignal onUnsummonSignal {get;set;}
		[Inject]public rot.main.signals.PlayDeadEffectForFinalBossSignal playDeadEffectForFinalBossSignal {get;set;}
		[Inject]public rot.main.signals.OnAttachPassiveSignal onAttachPassiveSignal {get;set;}
		[Inject]public rot.main.signals.OnRemovePassiveSignal onRemovePassiveSignal {get;set;}
		[Inject]public SendSyvotoSignal sendSyvotoSignal {get;set;}
		[Inject]public rot.main.signals.MoveToWorldMapRegion moveToWorldMapRegion {get;set;}
		[Inject]public rot.main.signals.ShowHeroPreviewInBookPopupSignal showHeroPreviewInBookPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowBookPopupSignal showBookPopupSignal {get;set;}
		[Inject]public rot.main.signals.ChangeHeroBookTabSignal changeHeroBookTabSignal {get;set;}
		[Inject]public rot.main.signals.ChangeScenarioModeSignal changeScenarioModeSignal {get;set;}
		[Inject]public rot.main.signals.NotEnoughGoldPopupSignal notEnoughGoldPopupSignal {get;set;}
		[Inject]public rot.main.signals.UpdateUserResourcesSignal updateUserResourcesSignal {get;set;}
		[Inject]public rot.main.signals.OnClickInventoryTabSignal onClickInventoryTabSignal {get;set;}
		[Inject]public rot.main.signals.ChangeInventoryTabSignal changeInventoryTabSignal {get;set;}
		[Inject]public rot.main.signals.InstantiateTeamViewSignal instantiateTeamViewSignal {get;set;}
		[Inject]public rot.main.signals.AddBossIDSignal addBossIDSignal {get;set;}
		[Inject]public rot.main.signals.ShowDungeonBriefingPopupSignal showDungeonBriefingPopupSignal {get;set;}
		[Inject]public rot.main.signals.FinishUpgradeEffectSignal finishUpgradeEffectSignal {get;set;}
		[Inject]public rot.main.signals.ShowUpgradeSuccessPopupSignal showUpgradeSuccessPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowSkillBaseInfoPopupSignal showSkillBaseInfoPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowEquipmentSimpleInfoPopupSignal showEquipmentSimpleInfoPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowItemReceivePopupSignal showItemReceivePopupSignal {get;set;}
		[Inject]public rot.main.signals.SaveInventoryScrollPointSignal saveInventoryScrollPointSignal {get;set;}
		[Inject]public rot.main.signals.ShowWaitingResponsePopupSignal showWaitingResponsePopupSignal {get;set;}
		[Inject]public rot.main.signals.OnReceiveResponseSignal onReceiveResponseSignal {get;set;}
		[Inject]public rot.main.signals.ShowCollectGiftPopupSignal showCollectGiftPopupSignal {get;set;}
		[Inject]public rot.main.signals.UITriggerStartEffectSignal uiTriggerStartEffectSignal {get;set;}
		[Inject]public rot.main.signals.UITriggerBossEffectSignal uiTriggerBossEffectSignal {get;set;}
		[Inject]public rot.main.signals.ShowVictoryCongratsPopupSignal showVictoryCongratsPopupSignal {get;set;}
		[Inject]public rot.main.signals.ReshowHeroBookSignal reshowHeroBookSignal {get;set;}
		/// <summary>
		/// SelectHeroZoomIn and, two lines down, SelectHeroZoomOut are types without a Signal
		/// suffix. Their properties follow the type names exactly, and injection fills them the
		/// same way as the rest.
		/// </summary>
		[Inject]public rot.main.signals.SelectHeroZoomIn selectHeroZoomIn {get;set;}
		[Inject]public rot.main.signals.SelectHeroDragEndSignal selectHeroDragEndSignal {get;set;}
		[Inject]public rot.main.signals.SelectHeroZoomOut selectHeroZoomOut {get;set;}
		[Inject]public rot.main.signals.ShowRaidPreparationPopupSignal showRaidPreparationPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowRaidSuccessfulPopupSignal showRaidSuccessfulPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowWarningPopupSignal showWarningPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowInventoryExpansionPopupSignal showInventoryExpansionPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowKeyRecoveryInfoSignal showKeyRecoveryInfoSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroRankupPopupSignal showHeroRankupPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowRankupResultPopupSignal showRankupResultPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowScrollPlacePopupSignal showScrollPlacePopupSignal {get;set;}
		[Inject]public rot.main.signals.SetActiveInterfaceViewSignal setActiveInterfaceViewSignal {get;set;}
		[Inject]public rot.main.signals.ReShowMovePartcleLoopOnPathSignal reShowMovePartcleLoopOnPathSignal {get;set;}
		[Inject]public rot.main.signals.ShowNextWaveSignal showNextWaveSignal {get;set;}
		[Inject]public rot.main.signals.HideNextWaveSignal hideNextWaveSignal {get;set;}
		[Inject]public rot.main.signals.UpdateWorldMapDifficultySignal updateWorldMapDifficultySignal {get;set;}
		[Inject]public rot.main.signals.OnHeroDismissAllSuccessSignal onHeroDismissAllSuccessSignal {get;set;}
		[Inject]public rot.main.signals.ShowScrollDescriptionPopupSignal showScrollDescriptionPopupSignal {get;set;}
		[Inject]public rot.main.signals.InstantiateInventorySortingPanelSignal instantiateInventorySortingPanelSignal {get;set;}
		[Inject]public rot.main.signals.ChangeInventorySortingTabsignal changeInventorySortingTabsignal {get;set;}
		[Inject]public rot.main.signals.ShowRewardReceiveNotifyPopupSignal showRewardReceiveNotifyPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowStartGameContainerSignal showStartGameContainerSignal {get;set;}
		[Inject]public rot.main.signals.ClientSwitchThemeSignal clientSwitchThemeSignal {get;set;}
		[Inject]public rot.main.signals.ChangeHeroInfoTabSignal changeHeroInfoTabSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroTranscendPopupSignal showHeroTranscendPopupSignal {get;set;}
		[Inject]public rot.main.signals.AddTranscendMaterialSignal addTranscendMaterialSignal {get;set;}
		[Inject]public rot.main.signals.RemoveTranscendMaterialSignal removeTranscendMaterialSignal {get;set;}
		[Inject]public rot.main.signals.ClientSendHeroTranscendSignal clientSendHeroTranscendSignal {get;set;}
		[Inject]public rot.main.signals.UpdateTranscendMaterialViewSignal updateTranscendMaterialViewSignal {get;set;}
		[Inject]public rot.main.signals.ClientOnTranscendHeroSignal clientOnTranscendHeroSignal {get;set;}
		[Inject]public rot.main.signals.SetHeroTranscendMainMaterialSignal setHeroTranscendMainMaterialSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroTranscendSuccessPopupSignal showHeroTranscendSuccessPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroTranscendHelpPopupSignal showHeroTranscendHelpPopupSignal {get;set;}
		[Inject]public rot.main.signals.OnSelectSkillInfoSignal onSelectSkillInfoSignal {get;set;}
		[Inject]public rot.main.signals.StartMultiSellSignal startMultiSellSignal {get;set;}
		[Inject]public rot.main.signals.CancelMultiSellSignal cancelMultiSellSignal {get;set;}
		[Inject]public rot.main.signals.AddEquipmentToSellListSignal addEquipmentToSellListSignal {get;set;}
		[Inject]public rot.main.signals.RemoveEquipmentFromSellListSignal removeEquipmentFromSellListSignal {get;set;}
		[Inject]public rot.main.signals.AcceptMultiSellSignal acceptMultiSellSignal {get;set;}
		[Inject]public rot.main.signals.ShowMultiSellConfirmPopupSignal showMultiSellConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.HideEquipmentComparerPopupSignal hideEquipmentComparerPopupSignal {get;set;}
		[Inject]public rot.main.signals.ChangeEquipmentInventoryTabSignal changeEquipmentInventoryTabSignal {get;set;}
		[Inject]public SendHeroEquipItemSignal sendHeroEquipItemSignal {get;set;}
		[Inject]public SendHeroUnequipItemRequestSignal sendHeroUnequipItemRequestSignal {get;set;}
		[Inject]public rot.main.signals.ChangeEquipmentInventoryStateSignal changeEquipmentInventoryStateSignal {get;set;}
		[Inject]public rot.main.signals.SelectMainEquipmentEnhanceSignal selectMainEquipmentEnhanceSignal {get;set;}
		[Inject]public rot.main.signals.AddEnhanceMaterialSignal addEnhanceMaterialSignal {get;set;}
		[Inject]public rot.main.signals.RemoveEnhanceMaterialSignal removeEnhanceMaterialSignal {get;set;}
		[Inject]public rot.main.signals.ResetEnhanceMaterialSignal resetEnhanceMaterialSignal {get;set;}
		[Inject]public rot.main.signals.UpdateEnhanceExpViewSignal updateEnhanceExpViewSignal {get;set;}
		[Inject]public rot.main.signals.UpdateEnhanceGoldViewSignal updateEnhanceGoldViewSignal {get;set;}
		[Inject]public SendEquipmentEnhanceSignal sendEquipmentEnhanceSignal {get;set;}
		[Inject]public rot.main.signals.ShowEnhanceConfirmPopupSignal showEnhanceConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowEnhanceSuccessPopupSignal showEnhanceSuccessPopupSignal {get;set;}
		[Inject]public rot.main.signals.UpdateEnhanceViewSignal updateEnhanceViewSignal {get;set;}
		[Inject]public rot.main.signals.OnEnhanceExpActivatedSignal onEnhanceExpActivatedSignal {get;set;}
		[Inject]public rot.main.signals.OnEnhanceProgressActivatedSignal onEnhanceProgressActivatedSignal {get;set;}
		[Inject]public rot.main.signals.OnEnhanceProgressDoneSignal onEnhanceProgressDoneSignal {get;set;}
		[Inject]public SendEquipmentRankUpSignal sendEquipmentRankUpSignal {get;set;}
		[Inject]public rot.main.signals.SendChangeEquipmentSelectHeroSignal sendChangeEquipmentSelectHeroSignal {get;set;}
		[Inject]public rot.main.signals.ShowEquipmentSelectHeroPopupSignal showEquipmentSelectHeroPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowEquipmentRankUpConfirmPopupSignal showEquipmentRankUpConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.ReSortInventorySignal reSortInventorySignal {get;set;}
		[Inject]public rot.main.signals.MetricAchievementSignal metricAchievementSignal {get;set;}
		[Inject]public rot.main.signals.AchievementServerRespondSignal achievementServerRespondSignal {get;set;}
		[Inject]public rot.main.signals.AchievementRewardReceivedSignal achievementRewardReceivedSignal{ get; set;}
		[Inject]public rot.main.signals.AchievementShortcutSignal achievementShortcutSignal {get;set;}
		[Inject]public SendUpdateQuestMetricSignal sendUpdateQuestMetricSignal {get;set;}
		[Inject]public SendClaimQuestRewardSignal sendClaimQuestRewardSignal {get;set;}
		[Inject]public SendClaimQuestSerialRewardSignal sendClaimQuestSerialRewardSignal {get;set;}
		/// <summary>
		/// The property is named quickShowChestSignal, but its type is QuickShowChestShopSignal.
		/// This is the separate type mentioned earlier beside showChestShopSignal, so the two
		/// properties do not share an instance unless the bindings make them.
		/// </summary>
		[Inject]public rot.main.signals.QuickShowChestShopSignal quickShowChestSignal {get;set;}
		[Inject]public rot.main.signals.ChestShopBuyRequestSignal chestShopBuyRequestSignal {get;set;}
		[Inject]public rot.main.signals.ChestShopBuyRespondSignal chestShopBuyRespondSignal {get;set;}
		/// <summary>
		/// The name sendMerchantShopBuyRespondSignal starts with send, while its type,
		/// OnMerchantShopBuyRespondSignal, starts with On. Trace usage by the type when following
		/// where this instance comes from.
		/// </summary>
		[Inject]public rot.main.signals.OnMerchantShopBuyRespondSignal sendMerchantShopBuyRespondSignal {get;set;}
		/// <summary>
		/// rot.main.shopsignals is not among the using directives, so this prefix is required.
		/// Removing it breaks the build unless a type with the same name exists somewhere the
		/// unqualified lookup reaches. The same applies to every shopsignals entry below.
		/// </summary>
		[Inject]public rot.main.shopsignals.ShowGemShopPopupSignal showGemShopPopupSignal {get;set;}
		[Inject]public rot.main.shopsignals.ShowGoldShopPopupSignal showGoldShopPopupSignal {get;set;}
		[Inject]public rot.main.shopsignals.ShowKeyShopPopupSignal showKeyShopPopupSignal {get;set;}
		[Inject]public SendBuyItemSignal sendBuyItemSignal {get;set;}
		[Inject]public rot.main.signals.ShowArenaShopPopupSignal showArenaShopPopupSignal {get;set;}
		[Inject]public rot.main.signals.OnArenaShopBuyRespondSignal onArenaShopBuyRespondSignal {get;set;}
		[Inject]public rot.main.signals.ShowCombineScrollBuyConfirmPopupSignal showCombineScrollBuyConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowSecretShopPopupSignal showSecretShopPopupSignal {get;set;}
		[Inject]public rot.main.signals.OnSecretShopBuyRespondSignal onSecretShopBuyRespondSignal {get;set;}
		[Inject]public rot.main.signals.ShowEquipmentBuyConfirmPopupSignal showEquipmentBuyConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.OnResetSecretShopRespondSignal onResetSecretShopRespondSignal {get;set;}
		[Inject]public rot.main.signals.ShowCrusadeShopPopupSignal showCrusadeShopPopupSignal {get;set;}
		[Inject]public rot.main.signals.OnCrusadeShopBuyRespondSignal onCrusadeShopBuyRespondSignal {get;set;}
		[Inject]public rot.main.signals.OnDefenseShopBuyResponseSignal onDefenseShopBuyResponseSignal {get;set;}
		[Inject]public rot.main.signals.ShowHeroBuyConfirmPopupSignal showHeroBuyConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.ShowCouponBuyConfirmPopupSignal showCouponBuyConfirmPopupSignal {get;set;}
		[Inject]public rot.main.signals.OnGuildShopBuyResponseSignal onGuildShopBuyResponseSignal {get;set;}
		[Inject]public rot.main.shopsignals.ShowResourcesShopPopupSignal showResourcesShopPopupSignal {get;set;}
		[Inject]public rot.main.shopsignals.ShowDrawShopPopupSignal showDrawShopPopupSignal {get;set;}
		[Inject]public rot.main.shopsignals.OnOpenDrawShopCardSignal onOpenDrawShopCardSignal {get;set;}
		[Inject]public rot.main.shopsignals.OnDrawHighGradeCardSignal onDrawHighGradeCardSignal {get;set;}
		[Inject]public rot.main.shopsignals.ShowDrawShopWithCheckTutorialSignal showDrawShopWithCheckTutorialSignal {get;set;}
		[Inject]public rot.main.shopsignals.OnGoldShopBuyRespondSignal onGoldShopBuyRespondSignal {get;set;}
		/// <summary>
		/// The network, scenario, tower and PvP types from here on are unqualified and depend on
		/// the namespace lookup order. Each one needs its own binding in the context for its
		/// property to be filled.
		/// </summary>
		[Inject]public InitNetworkConnectionSignal initNetworkConnectionSignal {get;set;}
		[Inject]public SendLoginSignal sendLoginSignal				{ get; set; }
		[Inject]public SendChangeDisplayNameSignal sendChangeDisplayNameSignal				{ get; set; }
		[Inject]public LogoutSignal logoutSignal						{ get; set; }
		[Inject]public ReLoginSignal reLoginSignal					{ get; set; }
		[Inject]public SendDownloadConfigRequestSignal sendDownloadConfigRequestSignal	{ get; set; }
		[Inject]public FinishDownloadConfigSignal finishDownloadConfigSignal { get; set;}
		[Inject]public SendScenarioBattleStartSignal sendScenarioBattleStartSignal	{ get; set; }
		[Inject]public SendScenarioReviveSignal sendScenarioReviveSignal			{ get; set; }
		[Inject]public SendScenarioBattleEndSignal sendScenarioBattleEndSignal		{ get; set; }
		[Inject]public SendScenarioEliteBattleEndSignal sendScenarioEliteBattleEndSignal	{ get; set; }
		[Inject]public SendScenarioEliteStartRequestSignal sendScenarioEliteStartRequestSignal { get; set; }
		[Inject]public SendUsingRaidTicketRequestSignal sendUsingRaidTicketRequestSignal { get; set; }
		[Inject]public SendUseMultipleRaidTicketSignal sendUseMultipleRaidTicketSignal { get; set; }
		[Inject]public SendTowerStartSignal sendTowerStartSignal { get; set; }
		[Inject]public SendTowerEndSignal sendTowerEndSignal { get; set; }
		[Inject]public SendTowerAcquireHeroSignal sendTowerAcquireHeroSignal { get; set; }
		[Inject]public SendPvpFindOpponentsSignal sendPvpFindOpponentsSignal { get; set; }
		[Inject]public SendPvpEndSignal sendPvpEndSignal { get; set; }
		[Inject]public ShowCombineScrollInfoPopupSignal showCombineScrollInfoPopupSignal { get; set;}
		[Inject]public ShowOfflineModePopupSignal showOfflineModePopupSignal { get; set;}
		[Inject]public AddNewGoldCaveSignal addNewGoldCaveSignal { get; set;}
		[Inject]public AddNewGoldCavePlunderSignal addNewGoldCavePlunderSignal { get; set;}
		[Inject]public rot.main.signals.ReshowOflineModePopupsignal reshowOflineModePopupsignal { get; set;}
		[Inject]public UpdateCaveArrowAndTittleSignal updateCaveArrowAndTittleSignal { get; set;}

		[Inject]public rot.main.signals.ShowCaveTeamFormationPopupSignal showCaveTeamFormationPopupSignal { get; set;}
		[Inject]public rot.main.signals.ReShowCaveTeamFormationPopupSignal reShowCaveTeamFormationPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideCaveTeamFormationPopupSignal hideCaveTeamFormationPopupSignal { get; set;}
		[Inject]public StartCaveBattleSignal startCaveBattleSignal { get; set;}
		[Inject]public FinishCaveBattleSignal finishCaveBattleSignal { get; set;}
		[Inject]public SendMineEndAttackSignal sendMineEndAttackSignal { get; set;}
		[Inject]public SendMiningReadDefenseRecordSignal sendMiningReadDefenseRecordSignal { get; set;}
		[Inject]public UpdateOfflineModeLogSignal updateOfflineModeLogSignal { get; set;}
		[Inject]public ShowReadOMRecordResultPopupSignal showReadOmRecordResultPopupSignal { get; set;}
		[Inject]public ShowOfflineModeRulePopupSignal showOfflineModeRulePopupSignal { get; set;}
		[Inject]public ShowMyMineProgressPopupSignal showMyMineProgressPopupSignal { get; set;}
		[Inject]public ShowMineSelectModeSignal showMineSelectModeSignal { get; set;}
		[Inject]public HideMineSelectModeSignal hideMineSelectModeSignal { get; set;}
		[Inject]public SendMiningClaimRewardSignal sendMiningClaimRewardSignal { get; set;}
		[Inject]public ShowOfflineModeLogPopupSignal showOfflineModeLogPopupSignal { get; set;}
		[Inject]public SendMineStartAttackSignal sendMineStartAttackSignal { get; set;}
		/// <summary>
		/// SendCaveBattleStartSuccessSgnal is used as written, both as the type and as the property
		/// name. References must repeat that spelling.
		/// </summary>
		[Inject]public SendCaveBattleStartSuccessSgnal sendCaveBattleStartSuccessSgnal { get; set;}
		[Inject]public ShowMyMinePlunderPopupSignal showMyMinePlunderPopupSignal { get; set;}
		[Inject]public SendMiningFinishUpdateTeamMemberSignal sendMiningFinishUpdateTeamMemberSignal { get; set;}
		[Inject]public UpdateMyMineViewSignal updateMyMineViewSignal { get; set;}
		[Inject]public ShowMyMineMemberTeamPopupSignal showMyMineMemberTeamPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowArenaPopupSignal showArenaPopupSignal { get; set;}
        [Inject]public rot.main.signals.ShowSecondArenaPopupSignal showSecondArenaPopupSignal { get; set;}
        [Inject]public rot.main.signals.ShowSecondArenaEndSeasonRewardSignal showSecondArenaEndSeasonRewardSignal { get; set;}
        [Inject]public rot.main.signals.ShowSecondArenaDownRankSignal showSecondArenaDownRankSignal { get; set;}
        /// <summary>
        /// SendCheckOutSecondArenaLeaderBoardSignal is unqualified, while the neighbouring
        /// second-arena popups are qualified with rot.main.signals. The two groups therefore
        /// resolve through different paths.
        /// </summary>
        [Inject]public SendCheckOutSecondArenaLeaderBoardSignal sendCheckOutSecondArenaLeaderBoardSignal { get; set;}

        [Inject]public rot.main.signals.ShowArenaLeaderBoardPopupSignal showArenaLeaderBoardPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowArenaRewardPopupSignal showArenaRewardPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowArenaRecordPopupSignal showArenaRecordPopupSignal { get; set;}
        [Inject]public rot.main.signals.ShowSecondArenaRecordPopupSignal showSecondArenaRecordPopupSignal { get; set;}
        [Inject]public rot.main.signals.ShowArenaRulePopupSignal showArenaRulePopupSignal { get; set;}
		[Inject]public rot.main.signals.UpdateLeaderBoardSignal updateLeaderBoardSignal { get; set;}
		[Inject]public rot.main.signals.UpdateCurrentLeaderBoardSignal updateCurrentLeaderBoardSignal { get; set;}
		/// <summary>
		/// The property name starts with show, while its type starts with SHow
		/// (SHowArenaUserInfoSignal). C# treats these as different identifiers, so each must be
		/// written exactly where it is used.
		/// </summary>
		[Inject]public rot.main.signals.SHowArenaUserInfoSignal showArenaUserInfoSignal { get; set;}
		[Inject]public rot.main.signals.ChangeArenaTeamSelectSignal changeArenaTeamSelectSignal { get; set;}
		[Inject]public rot.main.signals.ShowFormationInfoPopupSignal showFormationInfoPopupSignal { get; set;}
		/// <summary>
		/// The property is sendChangeTeamFormationIdSignal, but its type spells ID in capitals:
		/// SendChangeTeamFormationIDSignal. Searches for one spelling will not find the other.
		/// </summary>
		[Inject]public SendChangeTeamFormationIDSignal sendChangeTeamFormationIdSignal { get; set;}
		[Inject]public SendPvpEnhanceFormationSignal sendPvpEnhanceFormationSignal { get; set;}
		[Inject]public rot.main.signals.ShowFormationEnhanceConfirmPopupSignal showFormationEnhanceConfirmPopupSignal { get; set;}
		[Inject]public rot.main.signals.UpdateArenaDataSignal updateArenaDataSignal { get; set;}
 		[Inject]public rot.main.signals.StartCrusadeBattleSignal startCrusadeBattleSignal { get; set;}
		[Inject]public rot.main.signals.ShowCrusadeIslandInfoPopupSignal showCrusadeIslandInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowCrusadeOpenChestPopupSignal showCrusadeOpenChestPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowCrusadeRulePopupSignal showCrusadeRulePopupSignal { get; set;}
		[Inject]public SendStartCrusadeSignal sendStartCrusadeSignal { get; set;}
		[Inject]public SendEndCrusadeSignal sendEndCrusadeSignal { get; set;}
		[Inject]public SendOpenCrusadeTreasureSignal sendOpenCrusadeTreasureSignal { get; set;}
		[Inject]public SendResetCrusadeSignal sendResetCrusadeSignal { get; set;}
		[Inject]public rot.main.signals.LoadSelectHeroSceneSignal loadSelectHeroSceneSignal { get; set;}
        [Inject]public LoadTutorialDungeonSignal loadTutorialDungeonSignal { get; set; }
        [Inject]public SendTutorialPrepareDataSignal sendTutorialPrepareDataSignal { get; set; }
        [Inject]public SendTutorialSelectLeaderSignal sendTutorialSelectLeaderSignal { get; set; }
        /// <summary>
        /// The property is sendTutorialUpdateProgress, without the Signal suffix that its type
        /// SendTutorialUpdateProgressSignal carries.
        /// </summary>
        [Inject]public SendTutorialUpdateProgressSignal sendTutorialUpdateProgress { get; set; }
		[Inject]public rot.main.signals.SelectMateSignal selectMateSignal { get; set;}
		[Inject]public rot.main.signals.FinishSetupTowerTutorialSignal finishSetupTowerTutorialSignal { get; set;}
		[Inject]public SendSuggestFriendSignal sendSuggestFriendSignal { get; set;}
		[Inject]public rot.main.signals.friend.UpdateNewFriendSuggestSignal updateNewFriendSuggestSignal { get; set;}
		[Inject]public SendFriendRequestSignal sendFriendRequestSignal { get; set;}
		[Inject]public SendResponseFriendRequestSignal sendResponseFriendRequestSignal { get; set;}
		[Inject]public SendCloverSignal sendCloverSignal { get; set;}
		[Inject]public rot.main.signals.friend.SendCloverSuccesSignal sendCloverSuccesSignal { get; set;}
		[Inject]public SendUnfriendSignal sendUnfriendSignal { get; set;}
		[Inject]public SendSearchUserSignal sendSearchUserSignal { get; set;}
		[Inject]public SendReadUserDetailInfoSignal sendReadUserDetailInfoSignal { get; set;}
		[Inject]public rot.main.signals.friend.BackToFriendSceneSignal backToFriendSceneSignal		{get;set;}
		[Inject]public rot.main.signals.friend.ShowFriendInventorySignal showFriendInventorySignal	{get;set;}
		[Inject]public rot.main.signals.friend.ReshowMainVisitSignal reshowMainVisitSignal			{get;set;}
		[Inject]public rot.main.signals.friend.ChangeHeroViewSignal changeHeroViewSignal			{get;set;}
		[Inject]public rot.main.signals.friend.ShowVisitUserConfirmPopupSignal showVisitUserConfirmPopupSignal {get;set;}
		[Inject]public SendGetSwitchMatesSignal sendGetSwitchMatesSignal { get; set;}
		[Inject]public rot.main.signals.ChangeTeamTabSignal changeTeamTabSignal			{ get; set;}
		[Inject]public rot.main.signals.InitSettingSignal initSettingSignal					{ get; set;}
		[Inject]public rot.main.signals.ShowSettingPopupSignal showSettingPopupSignal		{ get; set;}
		[Inject]public rot.main.signals.ChangeGraphicsSettingSignal changeGraphicsSettingSignal	{ get; set;}
		/// <summary>
		/// The property is named setupBloomAndShadowSignal, but its type is SetupBloomAndShadow,
		/// with no suffix. Code looking it up by type must use the shorter name.
		/// </summary>
		[Inject]public rot.main.signals.SetupBloomAndShadow setupBloomAndShadowSignal			{ get; set;}
		[Inject]public rot.main.signals.ChangeLanguageSettingSignal changeLanguageSettingSignal	{ get; set;}
		[Inject]public rot.main.signals.SetSystemSleepSignal setSystemSleepSignal	{ get; set;}
		[Inject]public rot.main.signals.SetNeverSleepSignal setNeverSleepSignal	{ get; set;}
        /// <summary>
        /// The gameEvent sub-namespace must be written out, like friend, because it is nested under
        /// rot.main.signals rather than imported. SendClaimCheckInGiftSignal on the next line has
        /// no prefix and resolves through the usings instead.
        /// </summary>
        [Inject]public rot.main.signals.gameEvent.ShowCheckInPopupSignal showCheckInPopupSignal { get; set; }
		[Inject]public SendClaimCheckInGiftSignal  sendClaimCheckInGiftSignal { get; set;}
		[Inject]public rot.main.signals.gameEvent.ShowReceiveGiftPopupSignal  showReceiveGiftPopupSignal { get; set;}
		[Inject]public rot.main.signals.gameEvent.ShowSerialMainQuestGiftPopupSignal showSerialMainQuestGiftPopupSignal { get; set;}
		[Inject]public rot.main.signals.gameEvent.ShowReceiveGiftPopupWithDialogSignal showReceiveGiftPopupWithDialogSignal { get; set;}
		[Inject]public rot.main.signals.gameEvent.ShowReceiveGiftPopupWithFollowedSignal showReceiveGiftPopupWithFollowedSignal { get; set; }
		[Inject]public rot.main.signals.gameEvent.ShowEventPopupSignal  showEventPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowFirstTopupPopupSignal showFirstTopupPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSlotMachinePopupSignal  showSlotMachinePopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowBuySlotMachineTokenPopupSignal showBuySlotMachineTokenPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSlotMachineRulePopupSignal  showSlotMachineRulePopupSignal { get; set;}
		[Inject]public SendClaimLevelUpGiftEventSignal sendClaimLevelUpGiftEventSignal { get; set;}
		[Inject]public SendClaimNewbieGiftSignal sendClaimNewbieGiftSignal { get; set;}
		[Inject]public SendClaimFreeKeySignal sendClaimFreeKeySignal { get; set;}
		[Inject]public SendRedeemGiftCodeSignal sendRedeemGiftCodeSignal { get; set;}
		[Inject]public SendIapSuccessSignal sendIapSuccessSignal { get; set;}
		[Inject]public rot.main.signals.gameEvent.NotifyPrepareHotTimeEventSignal notifyPrepareHotTimeEventSignal { get; set;}
		[Inject]public SendSlotMachineDoSpinSignal sendSlotMachineDoSpinSignal { get; set;}
		[Inject]public SendSlotMachineResetOngoingSessionSignal sendSlotMachineResetOngoingSessionSignal { get; set;}
		[Inject]public SendSlotMachinePeriodSignal sendSlotMachinePeriodSignal { get; set;}
		[Inject]public SendScenarioClearEventClaimRewardSignal sendScenarioClearEventClaimRewardSignal { get; set;}
		[Inject]public SendClaimGemAccumulationEventRewardSignal sendClaimGemAccumulationEventRewardSignal { get; set;}
		[Inject]public rot.main.signals.ShowFreeGemRewardPopupSignal showFreeGemRewardPopupSignal { get; set;}
		[Inject]public SendRoomListSignal sendRoomListSignal { get; set;}
		[Inject]public SendJoinRoomSignal sendJoinRoomSignal { get; set;}
		[Inject]public SendPublicMessageSignal sendPublicMessageSignal { get; set;}
		[Inject]public rot.main.signals.ShowChatPreviewSignal showChatPreviewSignal { get; set;}
		[Inject]public rot.main.signals.ShowSwitchChannelSignal showSwitchChannelSignal { get; set;}
		[Inject]public rot.main.signals.InitAtlasDynamicSignal initAtlasDynamicSignal { get; set;}
		[Inject]public rot.main.signals.ShowInventoryCardTooltipSignal showInventoryCardTooltipSignal { get; set;}
		[Inject]public rot.main.signals.HideKeyRecoveryInfoPopupSignal hideKeyRecoveryInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSellItemMaskPopupSignal showSellItemMaskPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowTooltipAtPositionSignal showTooltipAtPositionSignal { get; set;}
		[Inject]public rot.main.signals.ShowElementCounterPopupSignal showElementCounterPopupSignal { get; set;}
		[Inject]public rot.main.signals.ValidateInventorySlotSignal validateInventorySlotSignal { get; set;}
		[Inject]public rot.main.signals.LoadAssetsVersionConfigSignal  loadAssetsVersionConfigSignal { get; set;}
		[Inject]public rot.main.signals.OnDownloadConfigErrorSignal onDownloadConfigErrorSignal { get; set;}
		[Inject]public SendTrackSignal sendTrackSignal { get; set;}
		[Inject]public rot.main.signals.SendReadUserDetailWithGoalSignal sendReadUserDetailWithGoalSignal { get; set;}
		[Inject]public rot.main.signals.ShowBlockInputPopupSignal showBlockInputPopupSignal { get; set;}
		[Inject]public rot.main.signals.HideBlockInputPopupSignal hideBlockInputPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowFadeScreenPopupSignal showFadeScreenPopupSignal { get; set;}
		/// <summary>
		/// PlaySilentNotiOnButton and StopSilentNotiOnButton are separate types. Each property gets
		/// its own instance, so stopping through one does not affect anything reached through the
		/// other unless the bindings tie them together.
		/// </summary>
		[Inject]public rot.main.signals.PlaySilentNotiOnButton	playSilentNotiOnButton{get;set;}
		[Inject]public rot.main.signals.StopSilentNotiOnButton	stopSilentNotiOnButton{get;set;}
		[Inject]public rot.main.signals.PlayFullScreenVideoSignal playFullScreenVideoSignal { get; set;}
		[Inject]public rot.main.signals.ShowStoryLineDialogSignal showStoryLineDialogSignal { get; set;}
		[Inject]public rot.main.signals.ShowStoryLineRewardPopupSignal showStoryLineRewardPopupSignal { get; set;}
		[Inject]public rot.main.signals.SendStepRewardSignal sendStepRewardSignal { get; set;}
		[Inject]public rot.main.signals.CheckRewardPopupAndDispatchTutorialSignal checkRewardPopupAndDispatchTutorialSignal { get; set;}
		[Inject]public rot.main.signals.ShowChestShopBoughtPopup showChestShopBoughtPopup { get; set;}
		[Inject]public rot.main.signals.UpdateTutAnchorObjectSignal updateTutAnchorObjectSignal { get; set;}
		[Inject]public rot.main.signals.ShowSecretShopAppearNotiSinal showSecretShopAppearNotiSinal { get; set;}
		[Inject]public rot.main.signals.ShowNewEliteDungeonUnlockNotiSignal showNewEliteDungeonUnlockNotiSignal { get; set;}
		[Inject]public rot.main.signals.ShowStoryLineRewardNotyfiSignal showStoryLineRewardNotyfiSignal { get; set;}
		[Inject]public rot.main.signals.ShowFirstMainQuestPopupNotifySignal showFirstMainQuestPopupNotifySignal { get; set;}
		[Inject]public SendReadHeroBookSignal sendReadHeroBookSignal { get; set; }
		[Inject]public rot.main.signals.InstantiateChatPreviewSignal instantiateChatPreviewSignal { get; set; }
		[Inject]public rot.main.signals.ChangeScenarioMapDifficultySignal changeScenarioMapDifficultySignal { get; set;}
		/// <summary>
		/// rot.main.starchest is imported, so this prefix is optional. It is kept explicit here and
		/// pins the reference the same way the rot.main.signals prefix does.
		/// SendClaimScenarioStarChestSignal on the next line has no prefix and may come from any
		/// imported namespace.
		/// </summary>
		[Inject]public rot.main.starchest.ShowStarChestRewardPopupSignal showStarChestRewardPopupSignal {get;set;}
		[Inject]public SendClaimScenarioStarChestSignal sendClaimScenarioStarChestSignal {get;set;}
		[Inject]public rot.main.signals.ChangeWorldmapRegionSignal changeWorldmapRegionSignal {get;set;}
		[Inject]public rot.main.signals.ValidateDungeonEnterCountSignal validateDungeonEnterCountSignal { get; set;}
		[Inject]public rot.main.signals.OnUpdateSwitchMateSignal onUpdateSwitchMateSignal { get; set; }
		[Inject]public rot.main.signals.ShowHeroRankUpInfoPopupSignal showHeroRankUpInfoPopupSignal { get; set; }
		[Inject]public rot.main.signals.ReshowHeroPreviewInBookSignal reshowHeroPreviewInBookSignal { get; set; }
		[Inject]public rot.main.signals.ShowHeroDisassemblePopupSignal showHeroDisassemblePopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowHeroEquipmentUsingPopupSignal showHeroEquipmentUsingPopupSignal { get; set; }
		[Inject]public SendDisassembleHeroSignal sendDisassembleHeroSignal { get; set; }
		[Inject]public rot.main.signals.ShowHeroDisassembleSuccessPopupSignal showHeroDisassembleSuccessPopupSignal { get; set; }
		/// <summary>
		/// The property is named exactly like its type, OnChangeLaguageSettingSignal.
		/// changeLanguageSettingSignal, higher up, has a different type,
		/// ChangeLanguageSettingSignal, so the two hold separate instances.
		/// </summary>
		[Inject]public rot.main.signals.OnChangeLaguageSettingSignal OnChangeLaguageSettingSignal { get; set; }
		[Inject]public rot.main.signals.OnRefreshLanguageSettingUISignal onRefreshLanguageSettingUISignal { get; set; }
		[Inject]public rot.main.signals.InitFontSignal initFontSignal { get; set; }
		[Inject]public rot.main.signals.InstantiateInventorySellPanelSignal instantiateInventorySellPanelSignal { get; set; }
		/// <summary>
		/// The property is named sortInventoryWithCustomRule, while its type is
		/// SorInventoryWithCustomRule. The property name is what callers use; the type name is what
		/// the binding must match.
		/// </summary>
		[Inject]public rot.main.signals.SorInventoryWithCustomRule sortInventoryWithCustomRule { get; set; }
		[Inject]public rot.main.signals.ShowSellScrollPopupSignal showSellScrollPopupSignal { get; set; }
		[Inject]public SendSellScrollSignal sendSellScrollSignal { get; set; }
		[Inject]public rot.main.signals.FakeChestShopBuySignal fakeChestShopBuySignal { get; set; }
		[Inject]public rot.main.signals.AddItemInfoToInventorySignal addItemInfoToInventorySignal { get; set; }
		[Inject]public rot.main.signals.InstantiateBoughtPanelSignal instantiateBoughtPanelSignal { get; set; }
		[Inject]public rot.main.signals.ValidateEnterArenaKeySignal validateEnterArenaKeySignal { get; set; }
		[Inject]public rot.main.signals.ValidateArenaTeamSignal validateArenaTeamSignal { get; set; }
		[Inject]public rot.main.signals.ShowChoosePlatformPopupSignal showChoosePlatformPopupSignal { get; set; }
		[Inject]public rot.main.signals.HideChoosePlatformPopupSignal hideChoosePlatformPopupSignal { get; set; }
		[Inject]public rot.main.signals.SendTapToPlaySignal sendTapToPlaySignal { get; set; }
		[Inject]public rot.main.signals.ShowUserBindingPopupSignal showUserBindingPopupSignal { get; set; }
		[Inject]public SendBindSocialAccountSignal sendBindSocialAccountSignal { get; set; }
		[Inject]public rot.main.signals.ShowUserDataSelectionPopupSignal showUserDataSelectionPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowSelectSocialWarningPopupSignal showSelectSocialWarningPopupSignal { get; set;  }
		[Inject]public rot.main.signals.InitGameConstantConfigSignal initGameConstantConfigSignal {get;set;}
		[Inject]public rot.main.signals.SendCheckUserLoginTypeSignal sendCheckUserLoginTypeSignal { get; set; }
		[Inject]public rot.main.signals.CheckCloverReachLimitSignal checkCloverReachLimitSignal { get; set; }
		[Inject]public rot.main.signals.OpenUrlDownloadAppSignal openUrlDownloadAppSignal { get; set; }
		[Inject]public SendPvpStartSignal sendPvpStartSignal { get; set; }
		[Inject]public rot.main.signals.FinishSetupMainContext finishSetupMainContext { get; set; }
		[Inject]public rot.main.signals.ShowRewardSendToMailPopupSignal showRewardSendToMailPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowWebEventPopupSignal showWebEventPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowTermOfServicePopupSignal showTermOfServicePopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowTermOfServiceContainerSignal showTermOfServiceContainerSignal { get; set; }
		[Inject]public rot.main.signals.SendTrackIapWithAppsflyerSignal sendTrackIapWithAppsflyerSignal { get; set; }
		[Inject]public rot.main.signals.InitDownloadAssetProgressBarSignal initDownloadAssetProgressBarSignal { get; set; }
		[Inject]public rot.main.signals.UpdateDownloadAssetProgressBarSignal updateDownloadAssetProgressBarSignal { get; set; }
		[Inject]public rot.main.signals.FinishDownloadAssetSignal finishDownloadAssetSignal { get; set; }
		[Inject]public rot.main.signals.DownloadLocalizationSignal downloadLocalizationSignal { get; set; }
		[Inject]public rot.main.signals.NotifyServerMaintenanceSignal notifyServerMaintenanceSignal { get; set; }
		[Inject]public rot.main.signals.ShowServerNotifyPopupSignal showServerNotifyPopupSignal { get; set; }
		[Inject]public rot.main.signals.HideChatPreviewSignal hideChatPreviewSignal { get; set; }
		[Inject]public rot.main.shopsignals.OnBuyLuckyCoinSuccessSignal onBuyLuckyCoinSuccessSignal { get; set; }
		/// <summary>
		/// rot.main.dailyboss is not imported, so the prefix is required. FinishDailyBattleSignal
		/// and the send-daily-boss types, a few lines down, are unqualified and therefore resolve
		/// through other namespaces.
		/// </summary>
		[Inject]public rot.main.dailyboss.ShowDailyBossUISignal showDailyBossUiSignal { get; set; }
		[Inject]public rot.main.dailyboss.ChangeDailyBossDifficultySignal changeDailyBossDifficultySignal { get; set; }
		[Inject]public rot.main.dailyboss.ChangeDailyBossModeSignal changeDailyBossModeSignal { get; set; }
		[Inject]public rot.main.dailyboss.ShowDailyBossToolTipSignal showDailyBossToolTipSignal { get; set; }
		[Inject]public rot.main.dailyboss.HideDailyBossToolTipSignal hideDailyBossToolTipSignal { get; set; }
		[Inject]public FinishDailyBattleSignal finishDailyBattleSignal { get; set; }
		[Inject]public rot.main.dailyboss.ShowDailyBossBriefingSignal showDailyBossBriefingSignal { get; set; }
		[Inject]public SendDailyBossStartBattleSignal sendDailyBossStartBattleSignal { get; set; }
		[Inject]public SendDailyBossEndBattleSignal sendDailyBossEndBattleSignal { get; set; }
		[Inject]public SendDailyBossReviveSignal sendDailyBossReviveSignal { get; set; }
		[Inject]public rot.main.dailyboss.HideDailyBossBriefingSignal  hideDailyBossBriefingSignal { get; set; }
		[Inject]public rot.main.dailyboss.ShowDailyBossHeroPopupSignal showDailyBossHeroPopupSignal { get; set; }
		[Inject]public rot.main.dailyboss.ValidateEnterDailyBossSignal validateEnterDailyBossSignal { get; set; }
		/// <summary>
		/// ShowTowerBriefingPopupSignal is unqualified, unlike most popup types in this list.
		/// Whichever namespace the lookup reaches first decides which type is injected here.
		/// </summary>
		[Inject]public ShowTowerBriefingPopupSignal showTowerBriefingPopupSignal { get; set;}
		/// <summary>
		/// rot.main.defense is not imported either, so each defense-mode entry keeps its full
		/// prefix. FinishDefenseBattleSignal, on the next line, is unqualified and stands outside
		/// that namespace unless the lookup happens to reach it there.
		/// </summary>
		[Inject]public rot.main.defense.ShowDefenseModeRulePopupSignal showDefenseModeRulePopupSignal { get; set; }
		[Inject]public FinishDefenseBattleSignal finishDefenseBattleSignal { get; set; }
		[Inject]public rot.main.defense.ChangeDefenseModeDifficultySignal changeDefenseModeDifficultySignal { get; set; }
		[Inject]public rot.main.defense.ShowDefenseModeUISignal showDefenseModeUiSignal { get; set; }
		[Inject]public rot.main.defense.HideDefenseModeUISignal hideDefenseModeUiSignal { get; set; }
		[Inject]public rot.main.defense.ShowDefenseModeChestTooltipSignal showDefenseModeChestTooltipSignal { get; set; }
		[Inject]public rot.main.defense.HideDefenseModeChestTooltipSignal hideDefenseModeChestTooltipSignal { get; set; }
		[Inject]public rot.main.defense.ShowDefenseModeBriefingSignal showDefenseModeBriefingSignal { get; set; }
		[Inject]public rot.main.defense.ValidateDefenseModeTeamSignal validateDefenseModeTeamSignal { get; set; }
		[Inject]public rot.main.defense.ShowDefenseModeHeroAndItemSignal showDefenseModeHeroAndItemSignal { get; set; }
		[Inject]public rot.main.defense.HideDefenseModeBriefingSignal hideDefenseModeBriefingSignal { get; set; }
		[Inject]public SendDefenseModeStartBattleSignal sendDefenseModeStartBattleSignal { get; set; }
		[Inject]public SendDefenseModeEndBattleSignal sendDefenseModeEndBattleSignal { get; set; }
		[Inject]public SendDefenseModeKillMonsterSignal sendDefenseModeKillMonsterSignal { get; set; }
		[Inject]public SendDefenseModeUseSkillSignal sendDefenseModeUseSkillSignal { get; set; }
		[Inject]public rot.main.defense.ShowDefenseModeShopSignal showDefenseModeShopSignal { get; set; }
		[Inject]public rot.main.signals.SpawnDestructibleChestSignal spawnDestructibleChestSignal { get; set; }
		[Inject]public rot.main.signals.DropItemSignal dropItemSignal { get; set; }
		[Inject]public rot.main.signals.RemoveChestSignal removeChestSignal { get; set; }
		[Inject]public rot.main.signals.ShowMysticChestSignal showMysticChestSignal { get; set; }
		[Inject]public rot.main.signals.UpdateDefensePointUISignal updateDefensePointUISignal { get; set; }
		[Inject]public rot.main.signals.ShowScrollSummonInfoPopupSignal showScrollSummonInfoPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowScrollSummonConfirmPopupSignal showScrollSummonConfirmPopupSignal { get; set; }
		[Inject]public SendScrollSummoningSignal sendScrollSummoningSignal { get; set; }
		[Inject]public rot.main.signals.ShowSummonResultPopupSignal showSummonResultPopupSignal { get; set; }
		/// <summary>
		/// rot.main.guild needs its full prefix for the same reason. The guild entries alternate
		/// between prefixed display types and unqualified send types; each line resolves
		/// independently, so grouping them differently would not change any binding.
		/// </summary>
		[Inject]public rot.main.guild.ShowGuildPreparationPopupSignal showGuildPreparationPopupSignal { get; set; }
		[Inject]public rot.main.guild.ChangeGuildPrivacySignal changeGuildPrivacySignal { get; set; }
		[Inject]public SendGuildNameCheckSignal sendGuildNameCheckSignal { get; set; }
		[Inject]public rot.main.guild.ChangeGuildFlagColorSignal changeGuildFlagColorSignal { get; set; }
		[Inject]public rot.main.guild.ChangeGuildFlagIdSignal changeGuildFlagIdSignal { get; set; }
		[Inject]public SendGuildCreateSignal sendGuildCreateSignal { get; set; }
		[Inject]public rot.main.guild.ShowChooseGuildFlagPopupSignal showChooseGuildFlagPopupSignal { get; set; }
		[Inject]public SendGuildSuggestSignal sendGuildSuggestSignal { get; set; }
		[Inject]public SendGuildSearchSignal sendGuildSearchSignal { get; set; }
		[Inject]public SendJoinGuildSignal sendJoinGuildSignal { get; set; }
		[Inject]public SendGuildSendJoiningRequestSignal sendGuildSendJoiningRequestSignal { get; set; }
		[Inject]public SendCancelGuildJoiningSignal  sendCancelGuildJoiningSignal { get; set; }
		[Inject]public rot.main.signals.StartGuildDungeonSignal  startGuildDungeonSignal { get; set; }
		[Inject]public rot.main.signals.FinishGuildBattleSignal finishGuildBattleSignal { get; set; }
		[Inject]public rot.main.signals.OnGuildDungeonUpdateDamageSignal onGuildDungeonUpdateDamageSignal { get; set; }
		[Inject]public rot.main.signals.SetupGuildBossInitHpSignal setupGuildBossInitHpSignal { get; set; }
		[Inject]public rot.main.guild.GoToGuildHomeTownSignal goToGuildHomeTownSignal { get; set; }
		[Inject]public rot.main.guild.ChangeGuildMemberListViewStatusSignal changeGuildMemberListViewStatusSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildMemberListPopupSignal showGuildMemberListPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildManagementPopupSignal showGuildManagementPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildJoiningRequestPendingPopupSignal showGuildJoiningRequestPendingPopupSignal { get; set; }
		[Inject]public SendRespondGuildJoiningSignal sendRespondGuildJoiningSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildSetLeaderPopupSignal showGuildSetLeaderPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildChangeInfoPopupSignal showGuildChangeInfoPopupSignal { get; set; }
		[Inject]public SendEditGuildInfoSignal sendEditGuildInfoSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildActionLogPopupSignal showGuildActionLogPopupSignal { get; set; }
		[Inject]public SendDisbandGuildSignal sendDisbandGuildSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildDungeonInfoPopupSignal showGuildDungeonInfoPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildBossBriefingPopupSignal showGuildBossBriefingPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildBossHeroPopupSignal showGuildBossHeroPopupSignal { get; set; }
		[Inject]public rot.main.guild.HideGuildBossBriefingPopupSignal hideGuildBossBriefingPopupSignal { get; set; }
		[Inject]public SendPromoteGuildMemberSignal sendPromoteGuildMemberSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildPromoteMemberConfirmPopupSignal showGuildPromoteMemberConfirmPopupSignal { get; set; }
		[Inject]public SendKickGuildMemberSignal sendKickGuildMemberSignal { get; set; }
		[Inject]public SendLeaveGuildSignal sendLeaveGuildSignal { get; set; }
		[Inject]public SendDonateGuildCoinSignal sendDonateGuildCoinSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildDonationPopupSignal showGuildDonationPopupSignal { get; set; }
		[Inject]public rot.main.guild.ReShowGuildDonationPopupSignal reShowGuildDonationPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildLevelUpPopupSignal showGuildLevelUpPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildShopPopupSignal showGuildShopPopupSignal { get; set; }
		[Inject]public SendLevelGuildUpSignal sendLevelGuildUpSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildInnPopupSignal showGuildInnPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildCheckInRewardPopupSignal showGuildCheckInRewardPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildLevelUpSuccessPopupSignal showGuildLevelUpSuccessPopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildInnSelectTargetHeroSignal showGuildInnSelectTargetHeroSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildHeroInfoPopupSignal showGuildHeroInfoPopupSignal { get; set; }
		[Inject]public rot.main.guild.ReShowGuildInnPopupSignal reShowGuildInnPopupSignal { get; set; }
		[Inject]public SendCheckInGuildSignal sendCheckInGuildSignal { get; set; }
		[Inject]public SendRegisterHeroForHireSignal sendRegisterHeroForHireSignal { get; set; }
		[Inject]public SendCallHeroBackSignal sendCallHeroBackSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildInnRulePopupSignal showGuildInnRulePopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildBossDamageRankingSignal showGuildBossDamageRankingSignal { get; set; }
		[Inject]public SendGetGuildMembersDataSignal sendGetGuildMembersDataSignal { get; set; }
		[Inject]public rot.main.guild.OnUpdateGuildBossDamageResultSignal onUpdateGuildBossDamageResultSignal { get; set; }
		[Inject]public SendWriteGuildNoticeSignal sendWriteGuildNoticeSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildEditNoticePopupSignal showGuildEditNoticePopupSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildHistoryPopupSignal showGuildHistoryPopupSignal { get; set; }
		[Inject]public SendStartScenarioGuildBattleSignal sendStartScenarioGuildBattleSignal { get; set; }
		[Inject]public rot.main.guild.ValidateGuildDungeonTeamSignal validateGuildDungeonTeamSignal { get; set; }
		[Inject]public SendEndScenarioGuildBattleSignal sendEndScenarioGuildBattleSignal { get; set; }
		[Inject]public SendResetScenarioGuildWorldSignal sendResetScenarioGuildWorldSignal { get; set; }
		[Inject]public rot.main.guild.RefreshGuildMapSignal refreshGuildMapSignal { get; set; }
		[Inject]public rot.main.guild.ShowGuildBossChestRewardTooltipSignal showGuildBossChestRewardTooltipSignal { get; set; }
        /// <summary>
        /// HideReceiveGiftPopupSignal lives in rot.main.signals, while the matching
        /// ShowReceiveGiftPopupSignal above is in rot.main.signals.gameEvent. Each is injected
        /// separately from its own namespace.
        /// </summary>
        [Inject]public rot.main.signals.HideReceiveGiftPopupSignal hideReceiveGiftPopupSignal { get; set; }
		/// <summary>
		/// rot.main.giftbox is not imported, so these two entries must keep the prefix.
		/// </summary>
		[Inject]public rot.main.giftbox.ShowSpecialTreasurePopupSignal showSpecialTreasurePopupSignal { get; set; }
		[Inject]public rot.main.giftbox.ShowEventPackagePopupSignal showEventPackagePopupSignal { get; set; }
		/// <summary>
		/// BuyIAPSignal and UpdateResultDelayIAPSuccessSignal come from rot.main.shopsignals, which
		/// is not imported, so both need the full prefix.
		/// </summary>
		[Inject]public rot.main.shopsignals.BuyIAPSignal buyIAPSignal { get; set; }
		[Inject]public rot.main.shopsignals.UpdateResultDelayIAPSuccessSignal updateResultDelayIAPSuccessSignal { get; set; }
		[Inject]public rot.main.signals.ShowMessagePopupSignal showMessagePopupSignal { get; set; }
		[Inject]public SendReadMessageSignal sendReadMessageSignal { get; set; }
		[Inject]public rot.main.signals.OnResultTitleAnimEndSignal onResultTitleAnimEndSignal { get; set;}
		[Inject]public rot.main.signals.OnShowResultHeroExpSignal onShowResultHeroExpSignal { get; set; }
		[Inject]public rot.main.signals.ShowSocketGemInfoPopupSignal showSocketGemInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemEquipPopupSignal showSocketGemEquipPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemSelectedToEquipSignal showSocketGemSelectedToEquipSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemAddedInfoPopupSignal showSocketGemAddedInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemInventoryInfoPopupSignal showSocketGemInventoryInfoPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemFusionPopupSignal showSocketGemFusionPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemFusionSuccessPopupSignal showSocketGemFusionSuccessPopupSignal { get; set;}
		[Inject]public rot.main.signals.ShowSocketGemPlacePopupSignal showSocketGemPlacePopupSignal { get; set;}
		[Inject]public rot.main.signals.AddSocketGemFusionMaterialSignal addSocketGemFusionMaterialSignal { get; set;}
		[Inject]public rot.main.signals.RemoveSocketGemFusionMaterialSignal removeSocketGemFusionMaterialSignal { get; set;}
		[Inject]public rot.main.signals.UpdateSocketGemFusionMaterialSignal updateSocketGemFusionMaterialSignal { get; set;}
		[Inject]public SendInsertSocketGemToEquipmentSignal sendInsertSocketGemToEquipmentSignal { get; set;}
		[Inject]public SendRemoveSocketGemFromEquipmentSignal sendRemoveSocketGemFromEquipmentSignal { get; set;}
		[Inject]public SendSellSocketGemSignal sendSellSocketGemSignal { get; set;}
		[Inject]public SendFuseSocketGemSignal sendFuseSocketGemSignal { get; set;}
		[Inject]public SendReplaceSocketGemSignal sendReplaceSocketGemSignal { get; set;}
		[Inject]public rot.main.signals.ShowVIPGiftPopupSignal showVIPGiftPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowVipPromotionGiftPopupSignal showVipPromotionGiftPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowVIPGiftRulePopupSignal showVIPGiftRulePopupSignal { get; set; }
		[Inject]public rot.main.signals.OnSecondVipClaimDailySuccessSignal onSecondVipClaimDailySuccessSignal { get; set; }
		[Inject]public SendSecondVipDailyCheckInSignal sendSecondVipDailyCheckInSignal { get; set; }
		[Inject]public rot.main.signals.ShowTOAKPopupSignal showTOAKPopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowTOAKRulePopupSignal showTOAKRulePopupSignal { get; set; }
		[Inject]public rot.main.signals.ShowTOAKReceivePopupSignal showTOAKReceivePopupSignal { get; set; }
		[Inject]public rot.main.signals.RefreshTOAKSignal refreshTOAKSignal { get; set; }
		/// <summary>
		/// SendTwoOfAKindFlipCardSignal is unqualified, while the TOAK display types just above are
		/// prefixed with rot.main.signals.
		/// </summary>
		[Inject]public SendTwoOfAKindFlipCardSignal sendTwoOfAKindFlipCardSignal { get; set; }
        /// <summary>
        /// Registers this instance with Service and does nothing else. Nothing here checks whether
        /// injection has already run, so the properties it exposes may still be null. If
        /// Initialization is called before injection, the instance handed over is the same object
        /// that injection later fills, but any reads made in between see null. Calling it on more
        /// than one SignalManager passes each of them to Service.Set in turn.
        /// </summary>
        public void Initialization()
        {
            // Passes this exact object rather than a copy, with the SignalManager type as the key
            // type argument. Later changes to its properties, whether made by injection or by
            // assignment, are therefore visible through the same reference.
            Service.Set<SignalManager>(this);
        }
	}
}
