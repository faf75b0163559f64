/*
 * Applies quest status updates from the server to the main quest data. Each entry of questStatuses
 * becomes a QuestStatus. Then the count of completed quests before and after the update is
 * compared, and each newly completed position is reported to analytics.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils.Core;
    using Assets.Scripts.net.model.userdata;
    using Sfs2X.Entities.Data;
    using rot.net;

    public class OnUpdateQuestMetricCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            // The before array is captured before UpdateQuestStatus runs, so its length can be
            // compared with the array read afterwards.
            int[] completedQuestsBefore = Service.Get<UserData>().mainQuestData.completedQuests;

            ISFSArray questStatuseSFSArray = obj.GetSFSArray("questStatuses");

            QuestStatus[] questStatuses = new QuestStatus[questStatuseSFSArray.Count];
            for (int i = 0; i < questStatuseSFSArray.Count; i++)
            {
                ISFSObject questStatusObj = questStatuseSFSArray.GetSFSObject(i);
                QuestStatus questStatus = new QuestStatus(questStatusObj);

                questStatuses[i] = questStatus;
            }

            Service.Get<UserData>().mainQuestData.UpdateQuestStatus(questStatuses);

            GameLog.NetworkPacketLog(CmdId.UPDATE_QUEST_METRIC.ToString(), obj);

            int[] completedQuestsAfter = Service.Get<UserData>().mainQuestData.completedQuests;

            // Only the growth in count is tracked, by position; for example, 3 completed before
            // and 5 after reports 4 and 5. If the count stays the same or drops, nothing is
            // tracked.
            for (int i = 0; i < completedQuestsAfter.Length - completedQuestsBefore.Length; i++)
            {
                aw.trackMainQuest(completedQuestsBefore.Length + i + 1);
            }
        }
    }
}
