// Stand-in for Google Universal Analytics for Unity (the Analytics component and its GoogleUniversalAnalytics tracker): sends nothing; Init sets up the tracker and reports that it is ready.
using System;
using UnityEngine;

public class Analytics : MonoBehaviour
{
	public static GoogleUniversalAnalytics gua;

	public string trackingID;
	public string appName;
	public string appVersion;
	public string newLevelAnalyticsEventPrefix;
	public bool useHTTPS;
	public bool useOfflineCache;
	public bool sendSystemInfo;
	public bool sendExceptions;

	public event Action InitEvent;

	public void Init()
	{
		gua = new GoogleUniversalAnalytics(trackingID, appName, appVersion);
		if (InitEvent != null) InitEvent();
	}
}

public class GoogleUniversalAnalytics
{
	readonly string trackingID, appName, appVersion;
	string userID;

	internal GoogleUniversalAnalytics(string trackingID, string appName, string appVersion)
	{
		this.trackingID = trackingID;
		this.appName = appName;
		this.appVersion = appVersion;
	}

	public void setUserID(string userID)
	{
		this.userID = userID;
	}

	public void sendEventHit(string category, string action, string label, int value)
	{
	}
}
