/*
 * Logs the raw packet, then the data string it carries, for an in-game simplified user data read;
 * the string is neither stored nor parsed.
 */
using UnityEngine;

using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.Common.Utils;

namespace rot.command.Network.receive
{
    public class OnReadSimplifiedUserDataIngameCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }

		public OnReadSimplifiedUserDataIngameCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog ("[raw] ReadSimplifiedUserDataIngame", obj);
			string base64String = obj.GetUtfString ("data");
			GameLog.Log ("data " + base64String, false);
		}
    }
}
