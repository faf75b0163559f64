/*
 * Builds the elite-mode quest rules for the current dungeon and funnels their events into two
 * manager-level delegates. The constructor looks up the dungeon's elite-mode config and creates
 * one rule per quest entry, in list order. It passes each rule the entry's value, cast to the type
 * that rule takes. It then wires every rule's progress and failure delegates to forward to
 * OnUpdateProgressDelegate and OnQuestFailureDelegate. Consumers read rules for their
 * QuestProgress text and react through those two delegates.
 */
using rot.dataManager;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;

namespace rot.main.datamanager
{
    public class EliteModeQuestManager
    {
        public EventDelegate OnUpdateProgressDelegate;
        public EventDelegate OnQuestFailureDelegate;

        /// <summary>
        /// Kept in the same order as the config's questInfo list.
        /// </summary>
        public List<IEliteModeQuestRule> rules = new List<IEliteModeQuestRule>();

        public EliteModeQuestManager()
        {

            DungeonInfo curDungeon = Service.Get<DungeonData>().CurrentDungeon;
            EliteModeInfo curEliteMode = Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(curDungeon.eliteModeID);

            List<rot.config.EliteModeQuestInfo> qInfo = curEliteMode.questInfo;
            EliteModeQuestInfo tmpQuestInfo;
            for (int i = 0; i < qInfo.Count; i++)
            {
                tmpQuestInfo = qInfo[i];
                IEliteModeQuestRule rule = null;
                // The value is cast to float for every key except TEAM_SIZE, which takes an int.
                switch (tmpQuestInfo.key)
                {

                    case EliteModeQuestKey.ENEMIES_STATS:
                        rule = new EliteModeEnemiesStatsRule((float)tmpQuestInfo.value);
                        break;
                    case EliteModeQuestKey.LOSS_HP:
                        rule = new EliteModeLossHpQuestRule((float)tmpQuestInfo.value);
                        break;
                    case EliteModeQuestKey.NO_SKILL:
                        rule = new EliteModeNoSkillRule();
                        break;
                    case EliteModeQuestKey.TEAM_SIZE:
                        rule = new EliteModeTeamSizeQuestRule((int)tmpQuestInfo.value);
                        break;
                    case EliteModeQuestKey.ATTACK_DELAY:
                        rule = new EliteModeAttackDelayRule((float)tmpQuestInfo.value);
                        break;
                    case EliteModeQuestKey.MOVE_SPEED:
                        rule = new EliteModeMoveSpeedQuestRule((float)tmpQuestInfo.value);
                        break;
                }
                // The lambdas read the manager delegates when they fire, so those may be assigned
                // after construction but must be set before any rule reports. A rule that reports
                // inside its own constructor does so before this wiring.
                rule.OnUpdateQuestProgress = new EventDelegate(() =>
                {
                    OnUpdateProgressDelegate.Execute();
                });
                rule.QuestFailureDelegate = new EventDelegate(() =>
                {
                    OnQuestFailureDelegate.Execute();
                });

                rules.Add(rule);
            }

        }

        /// <summary>
        /// Builds rules for enum values 0 through 3 with fixed arguments instead of config values.
        /// Unlike the constructor, its forwarders null-check the manager delegates.
        /// </summary>
        private void TestMultiQuest()
        {
            for (int i = 0; i <= 3; i++)
            {

                EliteModeQuestInfo tmpQuestInfo = new EliteModeQuestInfo((EliteModeQuestKey) i, 0);
                IEliteModeQuestRule rule = null;
                switch (tmpQuestInfo.key)
                {

                    case EliteModeQuestKey.ENEMIES_STATS:
                        rule = new EliteModeEnemiesStatsRule((float)1.3);
                        break;
                    case EliteModeQuestKey.LOSS_HP:
                        rule = new EliteModeLossHpQuestRule((float)0.4);
                        break;
                    case EliteModeQuestKey.NO_SKILL:
                        rule = new EliteModeNoSkillRule();
                        break;
                    case EliteModeQuestKey.TEAM_SIZE:
                        rule = new EliteModeTeamSizeQuestRule(2);
                        break;
                }
                rule.OnUpdateQuestProgress = new EventDelegate(() =>
                {
                    if (OnUpdateProgressDelegate!=null)
                    OnUpdateProgressDelegate.Execute();
                });
                rule.QuestFailureDelegate = new EventDelegate(() =>
                {
                    if (OnQuestFailureDelegate!=null)
                    OnQuestFailureDelegate.Execute();
                });

                rules.Add(rule);
            }
        }
    }
}
