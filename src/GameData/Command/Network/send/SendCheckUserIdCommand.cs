/*
 * Stores the injected callback in the shared request cache, then asks the connector to read guest
 * user data outside the game using the saved user name and password.
 */
using System;
using strange.extensions.command.impl;
using rot.net;

public class SendCheckUserIdCommand : Command
{
	[Inject]
	public CacheServerRequestData cacheServerRequestData {get; set;}

	[Inject]
	public Action<PromptData[]> callback {get; set;}

	[Inject]
	public ROTConnector connector {get; set;}

	public override void Execute ()
	{
		cacheServerRequestData.checkUserDataCallBack = callback;
		LoginDataManager ldm = drataTo.Utils.Core.Service.Get<LoginDataManager>();
		connector.ReadGuestUserDataOutGame(ldm.userName, ldm.password);
	}
}
