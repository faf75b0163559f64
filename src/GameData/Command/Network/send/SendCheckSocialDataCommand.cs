/*
 * Starts an out-of-game read of social account data. The injected callback is stored in the shared
 * request cache, a social network is chosen, and the saved user name, password and access token
 * are sent.
 */
using System;
using strange.extensions.command.impl;
using rot.net;
using drataTo.Utils.Core;

public class SendCheckSocialDataCommand : Command
{
	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	[Inject]
	public Action<PromptData[]> callback { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		cacheServerRequestData.checkUserDataCallBack = callback;
		LoginDataManager ldm = Service.Get<LoginDataManager>();
		SocialNetwork sn = SocialNetwork.Yoyo;
		
		// Yoyo is the default; only when Yoyo login is off does the earlier login type decide:
		// Facebook maps to Facebook and every other type maps to Yoyo.
		if (!drataTo.Utils.Core.Service.Get<ConfigManager>().GetGameInitConfig().isLoginWithYoyo)
		{
			sn = ldm.LoginTypeSelectBeforeLoginYoyo == rot.main.login.LoginType.Facebook ? SocialNetwork.Facebook : SocialNetwork.Yoyo;
		}

		connector.ReadSocialUserDataOutGame(ldm.userName, ldm.password, sn, ldm.accessToken);
	}
}
