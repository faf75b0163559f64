using rot.net;
using rot.main.datamanager;
using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

namespace rot.net.model.send
{
/// <summary>
/// FriendDataManager comes from the service locator; only the connector is injected.
/// </summary>
public class SendFriendRequestCommand : Command
{
[Inject]
public string toUserId {  get; set;}

[Inject]
public ROTConnector connector {  get; set;}


public override void Execute ()
{
	Service.Get<FriendDataManager>().AddToCacheRequest(this.toUserId); //cache user id that client want to add to a send add friend request
	this.connector.SendFriendRequest(this.toUserId);
}
}
}
