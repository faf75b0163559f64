/*
 * Sets the user's current main quest to the questId the server sends, replacing any previous
 * value.
 */
using UnityEngine;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using drataTo.Utils.CSV;

namespace rot.command.Network.receive
{
    public class OnNewQuestCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            int questId = obj.GetInt("questId");
            Service.Get<UserData>().mainQuestData.currentQuest = questId;
        }
    }
}
