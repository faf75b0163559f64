/*
 * Elite-mode rule whose progress text is formatted from the required team size alone; the class
 * never invokes its progress or failure delegates.
 */
using drataTo.Utils.Core;
using Artemis;

namespace rot.dataManager
{
    public class EliteModeTeamSizeQuestRule : IEliteModeQuestRule
    {
              
        public EliteModeTeamSizeQuestRule(int teamSize)
        {
            // Counts the current dungeon team's members through GameStaticData.
            int tmpCur =Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData().Count;
           
            QuestProgress = " - " + string.Format(LocalizationText.ELITE_QUEST_TEAMSIZE_DESC_INGAME, teamSize);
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
