/*
 * Declares StrangeIoC signal types for views and commands in rot.main.signals, one class per
 * event. Each generic argument list sets the values Dispatch passes to listeners, in that order,
 * and a class with no arguments carries only the fact that the event happened. StrangeIoC binds
 * and injects signals by class type. Classes with identical payloads, such as the Send and On
 * pairs or the several int and Purpose signals, therefore stay separate channels, and dispatching
 * one never reaches the listeners of another. The empty UISignal class declares no members and no
 * base type.
 */
using UnityEngine;
using rot.net.model;

namespace rot.main.signals
{
	/// <summary>
	/// Base types are written fully qualified because the file imports only UnityEngine and
	/// rot.net.model, not the StrangeIoC signal namespace; every signal below follows the same
	/// form.
	/// </summary>
	public class UpdateUserResourcesSignal : strange.extensions.signal.impl.Signal { }
	public class AddBossIDSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ChangeToDFloorSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ChangeToDTowerSignal : strange.extensions.signal.impl.Signal<int> { }
    /// <summary>
    /// Has the same InventoryTabType payload as ChangeInventoryTabSignal below, but as a separate
    /// class it reaches only its own listeners.
    /// </summary>
    public class OnClickInventoryTabSignal : strange.extensions.signal.impl.Signal<InventoryTabType> { }
    public class ChangeInventoryTabSignal : strange.extensions.signal.impl.Signal<InventoryTabType> { }
    public class ChangeEquipmentInventoryTabSignal : strange.extensions.signal.impl.Signal<EquipmentType> { }
    public class ShowCraftEquipmentViewSignal : strange.extensions.signal.impl.Signal { }
    public class DissmissAllSignal : strange.extensions.signal.impl.Signal<SendDismissAllObject> { }
    public class InstantiateTeamViewSignal : strange.extensions.signal.impl.Signal<InstantiateTeamViewParameter> { }
    public class FinishUpgradeEffectSignal : strange.extensions.signal.impl.Signal<ShowUpgradeSuccessParameter> { }
    public class SelectMateSignal : strange.extensions.signal.impl.Signal<string> { }
    public class ResetSelectMateSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Listeners take a CollectType first and a string second, matching the order of the type
    /// arguments.
    /// </summary>
    public class ChangeHeroBookTabSignal : strange.extensions.signal.impl.Signal<CollectType,string> { }
    public class HideWorldMapSignal : strange.extensions.signal.impl.Signal { }
    public class ReShowWorldMapSignal : strange.extensions.signal.impl.Signal { }
    public class MoveToWorldMapRegion : strange.extensions.signal.impl.Signal<int> { }
    public class SelectCombineScrollSignal : strange.extensions.signal.impl.Signal<int> { }
    public class OnFinishChangeSceneSignal : strange.extensions.signal.impl.Signal<SceneType> { }
    /// <summary>
    /// The int array is passed by reference, so all listeners of one dispatch share the same array
    /// and see any change one of them makes to it.
    /// </summary>
    public class QuickMoveToFloorSignal : strange.extensions.signal.impl.Signal<int[]> { }
    public class WorldMapChangeRegionSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Carries an NGUI UIPanel together with a SortingSource from rot.main.sort; listeners must
    /// accept both, in this order.
    /// </summary>
    public class InstantiateTeamFormationSignal : strange.extensions.signal.impl.Signal<UIPanel, rot.main.sort.SortingSource> { }
    public class QuickHeroAddToTeamSignal : strange.extensions.signal.impl.Signal<SendHeroAddObject> { }
    public class QuickHeroDismissSignal : strange.extensions.signal.impl.Signal<SendHeroDismissObject> { }
    public class QuickHeroSwitchSIgnal : strange.extensions.signal.impl.Signal<SendHeroSwitchObject> { }
    /// <summary>
    /// Carries a receive model from rot.net.model.receive; the arena variant on the next line has
    /// its own payload type and its own listeners.
    /// </summary>
    public class SetupPvPResultSignal : strange.extensions.signal.impl.Signal<rot.net.model.receive.RecPvpEnd> { }
    public class SetupSecondArenaResultSignal : strange.extensions.signal.impl.Signal<rot.net.model.receive.RecSecondArenaEnd> { }
    public class ChangeScenarioModeSignal : strange.extensions.signal.impl.Signal<DungeonMode> { }
    public class OnRemoveMessageSignal : strange.extensions.signal.impl.Signal<ItemInfo> { }
    public class OnStopReadMessageSignal : strange.extensions.signal.impl.Signal { }
    public class OnReadMessageFailSignal : strange.extensions.signal.impl.Signal<string> { }
    public class SaveInventoryScrollPointSignal : strange.extensions.signal.impl.Signal<bool> { }
    /// <summary>
    /// Carries no payload, so a listener gets nothing from the dispatch beyond the call itself.
    /// </summary>
    public class OnReceiveResponseSignal : strange.extensions.signal.impl.Signal { }
    public class GoToHighestDungeonSignal : strange.extensions.signal.impl.Signal<DungeonMode> { }
    public class UITriggerStartEffectSignal : strange.extensions.signal.impl.Signal { }
    public class UITriggerBossEffectSignal : strange.extensions.signal.impl.Signal { }
    public class ReshowOflineModePopupsignal : strange.extensions.signal.impl.Signal { }
    public class ReshowHeroBookSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// SelectHeroZoomIn and SelectHeroDragEndSignal each pass an int while SelectHeroZoomOut passes
    /// none, so a listener method must match the argument count of the signal it is added to.
    /// </summary>
    public class SelectHeroZoomIn : strange.extensions.signal.impl.Signal<int> { }
    public class SelectHeroDragEndSignal : strange.extensions.signal.impl.Signal<int> { }
    public class SelectHeroZoomOut : strange.extensions.signal.impl.Signal { }
    public class ReshowTowerOfDevilUiSignal : strange.extensions.signal.impl.Signal { }
    public class OnChangeDaySignal : strange.extensions.signal.impl.Signal { }
    public class SaveLoginDataSignal : strange.extensions.signal.impl.Signal { }
    public class OnDownloadConfigErrorSignal : strange.extensions.signal.impl.Signal<string> { }
    public class ShowChatPreviewSignal : strange.extensions.signal.impl.Signal<PublicMessageObject> { }
    public class UpdateChatRoomSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// The Transform is a live Unity scene reference, so a listener that keeps it can find it
    /// compares equal to null once the scene object is destroyed.
    /// </summary>
    public class ShowKeyRecoveryInfoSignal : strange.extensions.signal.impl.Signal<UserData.KeyCode, Transform> { }
    /// <summary>
    /// Pairs a string with a ReadUserDetailGoal, passed to listeners in that order.
    /// </summary>
    public class SendReadUserDetailWithGoalSignal : strange.extensions.signal.impl.Signal<string, ReadUserDetailGoal> { }
    /// <summary>
    /// This signal carries an EquipmentInventoryState, while its On counterpart below carries
    /// nothing, so listeners of the latter get no state from the dispatch.
    /// </summary>
    public class ChangeEquipmentInventoryStateSignal : strange.extensions.signal.impl.Signal<EquipmentInventoryState> { }
    public class OnChangeEquipmentInventoryStateSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// The enhance material signals each pass an int; Add and Remove are separate classes with the
    /// same payload, so a listener must be added to each one it should hear.
    /// </summary>
    public class SelectMainEquipmentEnhanceSignal : strange.extensions.signal.impl.Signal<int> { }
    public class AddEnhanceMaterialSignal : strange.extensions.signal.impl.Signal<int> { }
    public class RemoveEnhanceMaterialSignal : strange.extensions.signal.impl.Signal<int> { }
    public class ResetEnhanceMaterialSignal : strange.extensions.signal.impl.Signal { }
    public class UpdateEnhanceMaterialViewSignal : strange.extensions.signal.impl.Signal { }
    public class UpdateEnhanceExpViewSignal : strange.extensions.signal.impl.Signal { }
    public class UpdateEnhanceGoldViewSignal : strange.extensions.signal.impl.Signal { }
    public class ShowEnhanceConfirmPopupSignal : strange.extensions.signal.impl.Signal { }
    public class OnEnhanceResponseSignal : strange.extensions.signal.impl.Signal<OnEnhanceResponseParameters> { }
    public class UpdateEnhanceViewSignal : strange.extensions.signal.impl.Signal { }
    public class OnEnhanceExpActivatedSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// The bool is a value type, so each listener receives its own copy.
    /// </summary>
    public class OnEnhanceProgressActivatedSignal : strange.extensions.signal.impl.Signal<bool> { }
    public class OnEnhanceProgressDoneSignal : strange.extensions.signal.impl.Signal { }
    public class ShowEnhanceSuccessPopupSignal : strange.extensions.signal.impl.Signal<int> { }
    /// <summary>
    /// Carries an NGUI EventDelegate so a callback travels with the dispatch; the Hide counterpart
    /// on the next line carries none.
    /// </summary>
    public class ShowBlockInputPopupSignal : strange.extensions.signal.impl.Signal<EventDelegate> { }
    public class HideBlockInputPopupSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// The Send and On signals in these pairs are separate classes, so dispatching a Send signal
    /// does not by itself notify listeners of the matching On signal.
    /// </summary>
    public class SendChangeEquipmentSelectHeroSignal : strange.extensions.signal.impl.Signal<int> { }
    public class OnChangeEquipmentSelectHeroSignal : strange.extensions.signal.impl.Signal { }
    public class SendChangeEquipmentSelectedSignal : strange.extensions.signal.impl.Signal<int> { }
    public class OnChangeEquipmentSelectedSignal : strange.extensions.signal.impl.Signal { }
    public class SendChangeEquipmentSlotSelectedSignal : strange.extensions.signal.impl.Signal<EquipmentSlot> { }
    public class OnChangeEquipmentSlotSelectedSignal : strange.extensions.signal.impl.Signal { }
    public class SendEquipEquipmentSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Passes a bool while SendEquipEquipmentSignal above passes nothing, so their listeners need
    /// different signatures.
    /// </summary>
    public class SetEquipEquipmentSignal : strange.extensions.signal.impl.Signal<bool> { }
    public class OnSetEquipEquipmentSignal : strange.extensions.signal.impl.Signal { }
    public class ShowEquipmentSelectHeroPopupSignal : strange.extensions.signal.impl.Signal { }
    public class ShowEquipmentRankUpConfirmPopupSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Carries an ArenaTeamType value; OnChangeArenaTeamSelectSignal below carries none.
    /// </summary>
    public class ChangeArenaTeamSelectSignal : strange.extensions.signal.impl.Signal<ArenaTeamType> { }
    public class OnChangeArenaTeamSelectSignal : strange.extensions.signal.impl.Signal { }
    public class ShowFormationInfoPopupSignal : strange.extensions.signal.impl.Signal { }
    public class OnChangeTeamFormationIdSuccess : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Listeners receive the Purpose first and the int second.
    /// </summary>
    public class ChangeTeamFormationIdWithouServerSignal : strange.extensions.signal.impl.Signal<Purpose, int> { }
    public class ShowFormationEnhanceConfirmPopupSignal : strange.extensions.signal.impl.Signal { }
    public class ReShowMovePartcleLoopOnPathSignal : strange.extensions.signal.impl.Signal { }

    /// <summary>
    /// Holds no members and does not derive from Signal, so it has no Dispatch or AddListener and
    /// carries no events.
    /// </summary>
    public class UISignal
    {
    }

    /// <summary>
    /// Passes an int, while the update, finish and hide signals that follow pass nothing, so their
    /// listeners get no values from the dispatch.
    /// </summary>
    public class InitDownloadAssetProgressBarSignal : strange.extensions.signal.impl.Signal<int> { }
    public class UpdateDownloadAssetProgressBarSignal : strange.extensions.signal.impl.Signal { }
    public class FinishDownloadAssetSignal : strange.extensions.signal.impl.Signal { }
    public class HideDownloadAssetsProgressBarSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Listeners receive a bool, a float and an NGUI EventDelegate in that order; the types differ,
    /// so a listener with the arguments in another order will not compile against this signature.
    /// </summary>
    public class ShowFadeScreenPopupSignal : strange.extensions.signal.impl.Signal<bool, float, EventDelegate> { }
    public class EnterTowerTutorialSignal : strange.extensions.signal.impl.Signal { }
    public class FinishSetupTowerTutorialSignal : strange.extensions.signal.impl.Signal { }
    public class SetActiveInterfaceViewSignal : strange.extensions.signal.impl.Signal<bool> { }
    /// <summary>
    /// Play and Stop take the same int payload but are separate classes, so a listener added to one
    /// does not receive the other's dispatches.
    /// </summary>
    public class PlaySilentNotiOnButton : strange.extensions.signal.impl.Signal<int> { }
    public class StopSilentNotiOnButton : strange.extensions.signal.impl.Signal<int> { }
    /// <summary>
    /// Passes a string and an EventDelegate, in that order.
    /// </summary>
    public class PlayFullScreenVideoSignal : strange.extensions.signal.impl.Signal<string, EventDelegate> { }
    public class ShowStoryLineDialogSignal : strange.extensions.signal.impl.Signal<ShowDialogParameter> { }
    public class ShowStoryLineRewardPopupSignal : strange.extensions.signal.impl.Signal<EventDelegate> { }
    public class SendStepRewardSignal : strange.extensions.signal.impl.Signal<StepRewardRequest> { }
    /// <summary>
    /// Listeners take a SceneType, then a TutorialKey.
    /// </summary>
    public class CheckRewardPopupAndDispatchTutorialSignal : strange.extensions.signal.impl.Signal<SceneType, TutorialKey> { }
    /// <summary>
    /// Carries a string array, an int and a bool; the array is shared by reference across listeners
    /// while the int and bool arrive as copies.
    /// </summary>
    public class ShowChestShopBoughtPopup : strange.extensions.signal.impl.Signal<string[], int, bool> { }
    public class UpdateTutAnchorObjectSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// These four signals share the ShowPopupNotifyParameter payload type yet stay separate
    /// channels, each reaching only the listeners of its own class.
    /// </summary>
    public class ShowSecretShopAppearNotiSinal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter> { }
    public class ShowNewEliteDungeonUnlockNotiSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter> { }
    public class ShowStoryLineRewardNotyfiSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter> { }
    public class ShowFirstMainQuestPopupNotifySignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter> { }
    public class ShowTeamModifyMaskPopupSignal : strange.extensions.signal.impl.Signal { }
    public class HideTeamMofifyMaskPopupSignal : strange.extensions.signal.impl.Signal { }
    public class NotifyServerMaintenanceSignal : strange.extensions.signal.impl.Signal<int> { }
    public class ShowServerNotifyPopupSignal : strange.extensions.signal.impl.Signal<string> { }
    /// <summary>
    /// Carries a Unity GameObject reference, which Unity treats as null once the object is
    /// destroyed.
    /// </summary>
    public class InstantiateChatPreviewSignal : strange.extensions.signal.impl.Signal<GameObject> { }
    public class FinishLoadSelectHeroSceneSignal : strange.extensions.signal.impl.Signal { }
    public class FinishLoadSceneWithAllRequirementSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// ChangeTeamTabSignal and OnChangeTeamTabSignal both pass a Purpose, but as distinct classes
    /// each keeps its own listener list.
    /// </summary>
    public class ChangeTeamTabSignal : strange.extensions.signal.impl.Signal<Purpose> { }
    public class OnChangeTeamTabSignal : strange.extensions.signal.impl.Signal<Purpose> { }
    public class OnUpdateSwitchMateSignal : strange.extensions.signal.impl.Signal { }
    public class HideChatPreviewSignal : strange.extensions.signal.impl.Signal { }
    public class ShowNextWaveSignal : strange.extensions.signal.impl.Signal { }
    public class HideNextWaveSignal : strange.extensions.signal.impl.Signal { }
    public class ShowMysticChestSignal : strange.extensions.signal.impl.Signal<bool> { }
    public class UpdateDefensePointUISignal : strange.extensions.signal.impl.Signal { }
    public class ShowElementCounterPopupSignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Both scroll summon popups take a CombineScrollCollectData, each through its own signal
    /// class.
    /// </summary>
    public class ShowScrollSummonInfoPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData> { }
    public class ShowTooltipAtPositionSignal : strange.extensions.signal.impl.Signal<ShowTooltipAtPositionParameter> { }
    public class ShowScrollSummonConfirmPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData> { }
    public class ChangeScenarioMapDifficultySignal : strange.extensions.signal.impl.Signal<MapDifficulty> { }
    /// <summary>
    /// Carries an int like MoveToWorldMapRegion above, but as a separate class it reaches only its
    /// own listeners.
    /// </summary>
    public class ChangeWorldmapRegionSignal : strange.extensions.signal.impl.Signal<int> { }
    public class OnResetEnterDungeonSignal : strange.extensions.signal.impl.Signal { }
    public class UpdateWorldMapDifficultySignal : strange.extensions.signal.impl.Signal { }
    /// <summary>
    /// Passes an int and an EventDelegate; a listener must take both, in that order.
    /// </summary>
    public class ValidateDungeonEnterCountSignal : strange.extensions.signal.impl.Signal<int, EventDelegate> { }
    public class ShowSellItemMaskPopupSignal : strange.extensions.signal.impl.Signal<CollectType> { }
    public class HideKeyRecoveryInfoPopupSignal : strange.extensions.signal.impl.Signal { }
    public class InitAtlasDynamicSignal : strange.extensions.signal.impl.Signal<EventDelegate> { }
    public class ShowInventoryCardTooltipSignal : strange.extensions.signal.impl.Signal<ShowInventoryCardTooltipParameter> { }
    public class OnHeroDismissAllSuccessSignal : strange.extensions.signal.impl.Signal  { }
    /// <summary>
    /// Has the same int and EventDelegate argument shape as ValidateDungeonEnterCountSignal, yet is
    /// a separate channel.
    /// </summary>
    public class ShowHeroRankUpInfoPopupSignal : strange.extensions.signal.impl.Signal<int, EventDelegate> { }
    public class ReshowHeroPreviewInBookSignal : strange.extensions.signal.impl.Signal { }
    public class ShowScrollDescriptionPopupSignal : strange.extensions.signal.impl.Signal<int> { }
    public class ShowHeroDisassemblePopupSignal : strange.extensions.signal.impl.Signal<HeroCollectData> { }
    public class ShowHeroEquipmentUsingPopupSignal : strange.extensions.signal.impl.Signal<ShowHeroEquipmentUsingParameter> { }
    public class ShowHeroDisassembleSuccessPopupSignal : strange.extensions.signal.impl.Signal<HeroDisassembleSuccessParameter> { }
    /// <summary>
    /// Takes no arguments, so only parameterless listener methods can be added to it.
    /// </summary>
    public class HideStarChestRewardPopupSignal : strange.extensions.signal.impl.Signal { }
}
