/*
 * Elite-mode rule that sets a fixed localized description with no format arguments as its progress
 * text. Nothing in the class changes flag or invokes its progress or failure delegates.
 */
using drataTo.Utils.Core;
using Artemis;

namespace rot.dataManager
{
    public class EliteModeNoSkillRule : IEliteModeQuestRule
    {
        private bool flag = false;
        public EliteModeNoSkillRule() 
        {
            QuestProgress = " - " + string.Format(LocalizationText.ELITE_QUEST_NOUSESKILL_DESC);
        }

        public string QuestProgress
        {
            get;
            set;
        }
        public EventDelegate QuestFailureDelegate
        {
            get;
            set;
        }
        public EventDelegate OnUpdateQuestProgress
        {
            get;
            set;
        }

    }
}
