/*
 * Elite-mode rule that only formats its in-game description from the move speed rate; it never
 * invokes its own progress or failure delegates.
 */
using UnityEngine;

public class EliteModeMoveSpeedQuestRule : rot.dataManager.IEliteModeQuestRule
{

    public EliteModeMoveSpeedQuestRule(float movSpeedRate)
	{
		QuestProgress = " - " + string.Format(LocalizationText.ELITE_QUEST_MOVSPEED_DESC_INGAME, movSpeedRate);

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
