/*
 * Elite quest contract: a settable progress string plus failure and progress-update delegates.
 */
namespace rot.dataManager {
    public interface IEliteModeQuestRule {
        string QuestProgress { get; set; }
        EventDelegate QuestFailureDelegate { get; set; }
        EventDelegate OnUpdateQuestProgress { get; set; }
    }
}
