/*
 * Reads the received payload into a TestModel through packageProcessing and logs its content
 * field. The base command supplies param and packageProcessing.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Requests;
using Sfs2X.Util;
using Sfs2X.Logging;
using strange.extensions.command.impl;
using rot.main.Card;
using Logger = Sfs2X.Logging.Logger;
using drataTo.Analytics.AnalyticsPackage.GameAnalytics.Example;
using rot.net.analytic;


public class TestCmdCommand : ExtensionResponseBaseCommand
{	
	[Inject]
	public SendHeroAddSignal sendHeroAddSignal {get;set;}
	[Inject]
	public SendHeroDismissSignal sendHeroDismissSignal {get;set;}
	[Inject]
	public SendHeroSwitchSignal heroSwitchSignal {get;set;}
	[Inject]
	public SendHeroUpdateTeamSignal heroUpdateTeamSignal {get;set;}
	[Inject]
	public SendDownloadConfigRequestSignal sendDownloadConfigSignal {get;set;}
	[Inject]
	public SendScenarioBattleStartSignal sendScenarioBattleStartSignal {get;set;}
	[Inject]
	public SendTeamSelectSignal sendTeamSelectSignal {get;set;}

	public override void Execute ()
	{

		// The processReceivedPackage result is cast back to TestModel, and the requested type must
		// match the payload for that cast to succeed.
		TestModel model = (TestModel) packageProcessing.processReceivedPackage<TestModel>(param);
		DLog.Log("Content: " + model.content);
		
	}
}
