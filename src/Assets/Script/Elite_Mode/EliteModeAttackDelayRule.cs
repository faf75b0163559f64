/*
 * Elite-mode rule whose only work is building its in-game description from the attack delay rate;
 * it never invokes its own progress or failure delegates.
 */
using UnityEngine;

public class EliteModeAttackDelayRule : rot.dataManager.IEliteModeQuestRule
{

    public EliteModeAttackDelayRule(float atkDelayRate)
	{
		QuestProgress = " - " + string.Format(LocalizationText.ELITE_QUEST_ATKDELAY_DESC_INGAME, atkDelayRate);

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
