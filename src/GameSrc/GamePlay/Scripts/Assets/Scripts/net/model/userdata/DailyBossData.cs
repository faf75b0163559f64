/*
 * Finds the daily boss challenge record for a chosen mode. GetCChallenge converts the
 * DailyBossMode into the stored Mode enum through Transfer. It then scans challenges for the first
 * entry whose integer mode equals that value, and logs an error and returns null when none
 * matches.
 */
using rot.main.dailyboss;

namespace Assets.Scripts.net.model.userdata
{
    public class DailyBossData
    {
        public Challenge[] challenges;

        public DailyBossData()
        {
        }

        public Challenge GetCChallenge(DailyBossMode mode)
        {
            Mode tMode = Transfer(mode);
            for (int i = 0; i < challenges.Length; i++)
            {
                if (challenges[i].mode == (int)tMode) return challenges[i];
            }

            GameLog.LogError("Not found challenge with: " + mode);
            return null;
        }

        /// <summary>
        /// Only GUARDIAN and MARKSMAN have their own cases; every other DailyBossMode falls through
        /// to BeautyChallenge.
        /// </summary>
        private Mode Transfer(DailyBossMode mode)
        {
            switch (mode)
            {
                case DailyBossMode.GUARDIAN:
                    return Mode.GuardianChallenge;
                case DailyBossMode.MARKSMAN:
                    return Mode.MarksmanChallenge;
                default:
                    return Mode.BeautyChallenge;
            }
        }
    }

    public class Challenge
    {
        public int mode = -1;
        public int enterCountOfDay;
        public int lastEnterDungeonId;

        public Challenge()
        {
        }
    }
}
