/*
 * Tracks main quest progress: completed and claimed quest ids, claimed quest series, the status of
 * each quest, and the quest currently in progress. Incoming statuses replace stored ones matched
 * by id. A quest is added to completedQuests when its status first turns completed. Arrays grow
 * one slot at a time with Array.Resize, and the sort reorders statuses by ascending id through a
 * QuickSort and a comparer.
 */
using Assets.Scripts.net.model.userdata;
using UnityEngine;

namespace rot.net
{
    public class MainQuestData
    {
        /// <summary>
        /// Marks that no quest is in progress; currentQuest starts at this value.
        /// </summary>
        public const int NONE = -1;
        public int[] completedQuests;
        public int[] claimedQuests;
        public QuestStatus[] questsStatuses;
        public int[] completedQuestSeries;

        public int[] claimedQuestSeries;

        public int currentQuest = NONE;

        public MainQuestData()
        {
        }

        public bool isQuestInProgress()
        {
            return currentQuest != NONE;
			
        }

        /// <summary>
        /// Linear scan over claimed series ids. claimedQuestSeries must not be null.
        /// </summary>
        public bool isSerialRewardClaimed(int id)
        {
            for (int i = 0; i < claimedQuestSeries.Length; i++)
            {
                if (claimedQuestSeries[i] == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Grows the array by one and writes the id into the new last slot. Repeated ids are not
        /// filtered.
        /// </summary>
        public void AddCompletedQuest(int id)
        {
            int l = completedQuests.Length;
            System.Array.Resize(ref completedQuests, l + 1);
            completedQuests[l] = id;
        }

        /// <summary>
        /// Grows claimedQuestSeries by one and stores the id at the old length: length 3 becomes 4,
        /// with the id at index 3.
        /// </summary>
        public void AddSerialRewardClaimed(int id)
        {
            int l = claimedQuestSeries.Length;
            System.Array.Resize(ref claimedQuestSeries, l + 1);
            claimedQuestSeries[l] = id;
            DLog.Log("111111 add new serial reward claimed, len from " + l + " to " + claimedQuestSeries.Length +
                     " last ele: " + claimedQuestSeries[l]);
        }

        /// <summary>
        /// Applies each incoming status in order through the single-status overload.
        /// </summary>
        public void UpdateQuestStatus(QuestStatus[] questStatuses)
        {
            DLog.Log("5656565656 update CheckedCompleteMainQuest to false");
            for (int i = 0; i < questStatuses.Length; i++)
            {
                UpdateQuestStatus(questStatuses[i]);
            }
        }

        /// <summary>
        /// Replaces the first stored status with the same id. completedQuests grows only when a
        /// stored incomplete status turns completed. A status that was already completed is not
        /// added again, and an id with no stored status is ignored rather than appended.
        /// </summary>
        public void UpdateQuestStatus(QuestStatus questStatus)
        {
            for (int i = 0; i < questsStatuses.Length; i++)
            {
                if (questsStatuses[i].id == questStatus.id)
                {
                    if (questStatus.completed != questsStatuses[i].completed && questStatus.completed)
                    {
                        AddCompletedQuest(questStatus.id);
                    }
                    questsStatuses[i] = (questStatus);
                    return;
                }
            }
        }

        /// <summary>
        /// Copies the statuses into an ArrayList, sorts them by id with the comparer, and converts
        /// back to a typed array.
        /// </summary>
        public void sortQuestStatusesAscById()
        {
            System.Collections.ArrayList array = new System.Collections.ArrayList();
            array.AddRange(questsStatuses);
            QuickSort sort = new QuickSort(new QuestStatusComparer());
            sort.Sort(array);
            questsStatuses = (QuestStatus[]) array.ToArray(typeof (QuestStatus));
        }
		
        private class QuestStatusComparer : System.Collections.IComparer
        {
            public QuestStatusComparer()
            {
            }

            /// <summary>
            /// Returns a negative value when x has the smaller id, zero when the ids are equal, and
            /// positive otherwise, so statuses sort ascending.
            /// </summary>
            public int Compare(object x, object y)
            {
                QuestStatus a = (QuestStatus) x;
                QuestStatus b = (QuestStatus) y;
                return a.id - b.id;
            }
        }
    }
}
