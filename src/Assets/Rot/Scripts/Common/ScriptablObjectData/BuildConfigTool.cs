using UnityEngine;

// The settings of a build (an asset set on ScriptableObjectController): version, publisher, where assets load from,
// where the server list and game constants come from, and the lag monitor.
public class BuildConfigTool : ScriptableObject
{
	public string bundleVersion = "1.0.0";
	public Publisher publisher = Publisher.ENGLISH;
	public LoadAssetsMode loadAssetsMode = LoadAssetsMode.RESOURCES;

	// The bootstrap service that lists the servers when useYoYoBootstrap is on.
	public bool useYoYoBootstrap;
	public string yoyoAddress = "127.0.0.1";
	public int yoyoPort = 8080;
	public string yoyoGameId = "rot";
	public string cpId = "0";

	// Otherwise the server list and the game constants are read from here.
	public string webHost = "http://127.0.0.1:8080";
	public string serverListPath = "/serverlist";
	public string gameConstantPath = "/gameconstant";

	public bool enablePingTime;
	public int pingInterval = 4;
	public int pingQueueSize = 10;

	public string GetServerListUrl()
	{
		return webHost + serverListPath + "?version=" + bundleVersion;
	}

	public string GetGameConstantUrl()
	{
		return webHost + gameConstantPath + "?version=" + bundleVersion;
	}
}
