/*
 * Elite-mode rule that only formats its in-game description, prefixed with " - ", from the enemy
 * stats multiplier; nothing in the class invokes its progress or failure delegates.
 */
using UnityEngine;
using rot.config;
using Artemis;

namespace rot.dataManager
{
    public class EliteModeEnemiesStatsRule : IEliteModeQuestRule
    {
	
	    public EliteModeEnemiesStatsRule(float mobStatsMul)
	    {
		    QuestProgress = " - "+string.Format(LocalizationText.ELITE_QUEST_ENEMIESSTATS_DESC_INGAME, mobStatsMul);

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
