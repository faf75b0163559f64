/*
 * Rebuilds client state when the server reports that some of the user's variables changed. Execute
 * first marks the session as a new login, then checks each changed variable name. A change to the
 * user data variable runs ExtractUserData. It turns the payload into JSON, maps it onto the
 * network model and splits it into local user, collection, team, world map and crusade objects. It
 * then re-registers those objects as services, primes the tutorial, story and offline managers,
 * and dispatches the finish signal. A change to the analytics variable copies three strings into
 * AnalyticsInitData and dispatches the analytics init signal.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.command.impl;
using Sfs2X.Entities.Variables;
using LitJson2;
using drataTo.Utils.Core;
using rot.net;
using rot.dataManager.offlineMode;
using rot.main.story;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.main;
using rot.config;
using rot.main.signals;
using rot.main.signals.login;
using rot.main.cache;

public class OnUserUpdateVariablesCommand : Command
{
	[Inject]
	public User user {get;set;}
	
	[Inject]
	public ArrayList changedVars {get;set;}
	
	[Inject]
	public PopulateAchievementFromUserDataSignal populateAchievementFromUserDataSignal{get;set;}
	
	[Inject]
	public WaitResponseManager WaitResponseManager {get;set;}
	
	[Inject]
	public FinishGetUserDataSignal finishGetUserDataSignal{get;set;}
	
	[Inject]
	public InitAnalyticsServiceSignal initAnalyticsServiceSignal{get;set;}
	
	public override void Execute ()
	{	
		Service.Get<GameStaticData>().isNewLogin = true;
		for(int i=0; i<changedVars.Count; i++)
		{
			string changedVarName = (string) changedVars[i];
			// The user data variable is matched on the full type name, namespace included, while
			// the analytics variable below is matched on the bare class name from nameof.
			if(changedVarName.Equals( typeof( UserData).ToString() ))
			{
				ExtractUserData();
			}
			if(changedVarName.Equals( nameof( AnalyticsInitData) ))
			{
				ExtractAnalyticsData();
			}
		}
	}
	
	private void ExtractAnalyticsData()
	{
		UserVariable userVariable = user.GetVariable(nameof( AnalyticsInitData));
		ISFSObject batRetval = userVariable.GetSFSObjectValue();
		DLog.Log("analytics data: " + ISFSObjectSerializer.ToJson(batRetval));
		AnalyticsInitData analyticsInitData = new AnalyticsInitData();
		analyticsInitData.gaTrackingId = batRetval.GetUtfString(nameof( AnalyticsInitData.gaTrackingId));
		analyticsInitData.uaTrackingId = batRetval.GetUtfString(nameof( AnalyticsInitData.uaTrackingId));
		analyticsInitData.groupName = batRetval.GetUtfString(nameof( AnalyticsInitData.groupName));
		initAnalyticsServiceSignal.Dispatch( analyticsInitData);
	}
	
	private void ExtractUserData()
	{
		UserVariable userVariable = user.GetVariable(typeof(UserData).ToString());
		ISFSObject sfsObj = userVariable.GetSFSObjectValue();
		
		var networkReceivedUserData = JsonMapper.ToObject<rot.net.UserData>(sfsObj.ToJson());
		// Quest statuses are sorted by ascending id before any local object is built from this
		// model.
		networkReceivedUserData.mainQuestData.sortQuestStatusesAscById();
		
		UserData localUserData = networkReceivedUserData.ToUserData();
		UserCollectData localUserCollectData = networkReceivedUserData.ToUserCollectData();
		UserTeam userTeam = networkReceivedUserData.ToUserTeam();
		
		// Registrations left over from a previous login are removed first so that the Set calls
		// below register only the new objects; UnSet skips any type not yet registered, as on the
		// first login.
		UnSet<UserData>();
		UnSet<UserCollectData>();
		UnSet<UserTeam>();
		UnSet<WorldMapData>();
		UnSet<rot.net.CrusadeData>();
		
		
		Service.Set<UserData>(localUserData);
		Service.Set<UserCollectData>(localUserCollectData);
		Service.Set<UserTeam>(userTeam);
		
		Service.Set<WorldMapData>(networkReceivedUserData.mapData);
		Service.Set<rot.net.CrusadeData>(networkReceivedUserData.crusadeData);
		
		Service.Get<TutorialManager>().LoadTutorialProgress( localUserData.tutorialData.progress);
		Service.Get<StoryLineManager>().SaveComplete( localUserData.tutorialData.progress);
		Service.Get<OfflineModeDataManager>().Init(localUserData.miningData);
		
		// Prepare runs on the map instance that was just registered from the server data.
		Service.Get<WorldMapData>().Prepare();
		
		// A value of -1 means no arena rank is pending. A pending rank overrides the server's
		// current rank and is then reset to -1, so it is applied only once.
		if(Service.Get<ArenaCacheData>().GetUpdateNewRank() != -1){
			Service.Get<UserData>().pvpData.currentRank = Service.Get<ArenaCacheData>().GetUpdateNewRank();
			Service.Get<ArenaCacheData>().SetUpdateNewRank(-1);
		}
		DLog.Log("received user data from the server!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		
		Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(false);
		
		finishGetUserDataSignal.Dispatch();
	}
	
	/// <summary>
	/// Unregisters T only when it is registered, so callers need not check first.
	/// </summary>
	private void UnSet<T>()
	{
		if ( Service.IsSet<T>() )
		{
			Service.Unset<T>();
		}
	}
}
