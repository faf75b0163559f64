/*
 * Counts health lost by matching entities and reports failure once the total reaches a fraction of
 * the first team member's full max HP. The constructor subscribes to the damage event, so counting
 * starts when the rule is created.
 */
using System;
using drataTo.Utils.Core;
using Artemis;

namespace rot.dataManager
{
    public class EliteModeLossHpQuestRule : IEliteModeQuestRule
    {
        private float maxHpLost;
        private float curHpLost;
        private bool flag = false;
        public EliteModeLossHpQuestRule(float maxLostHp)
        {
            DamageCalculationSystem.On_EntityBeDealDamage += OnDealDamage;           

            // Example: maxHp 1000 and maxLostHp 0.4 give a limit of 400; the int cast drops any
            // fraction.
            maxHpLost = (int) (Service.Get<GameStaticData>().dungeonTeamDataManager.GetMemberFullAbilities(0).maxHp*maxLostHp);
            curHpLost = 0;
            Update();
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

        //about entity only from player team
        void OnDealDamage(int entityID, float damage)
        {
            Entity ent = Service.Get<EntityWorld>().GetEntity(entityID);
            // Only negative damage counts, added as its absolute value. With a limit of 400, hits
            // of -150 then -300 reach 450 and fire failure; flag then blocks further counting and
            // any second failure.
            if ((ent.Tag == "l") && !flag && (damage<0))
            {
                curHpLost += Math.Abs(damage);
                if (curHpLost >= maxHpLost)
                {
                    if (QuestFailureDelegate != null) QuestFailureDelegate.Execute();
                    flag = true;
                }
                Update();
            }
        }


        /// <summary>
        /// The constructor calls this before the manager wires OnUpdateQuestProgress, which the
        /// null check covers.
        /// </summary>
        private void Update()
		{
            QuestProgress = " - " + string.Format(LocalizationText.ELITE_QUEST_LOSTHP_DESC_INGAME, maxHpLost);
            if (OnUpdateQuestProgress != null) OnUpdateQuestProgress.Execute(); 
		}
    }
}
