/*
 * Builds the server-list and app-config request URLs from the build configuration, and defines
 * data classes for the replies, which FetchServerResponse.GetError checks. When the build config
 * enables the bootstrap service, both URLs are assembled from its address, port, game id, bundle
 * version and cp id, with a fixed store value. Otherwise the config's own URL getters are used.
 * GetError returns an empty string on success or an error key. It checks the reply's error code
 * first, then the bootstrap supported flag, then whether the selected server id appears in the
 * server list.
 */
using UnityEngine;
using drataTo.Utils;
using rot.net;

public static class GameServerManager
{
    public static string FetchServerListUrl()
    {
        string url = string.Empty;
        if (ScriptableObjectData.buildConfigTool.useYoYoBootstrap)
        {
            string format = "{0}/game/bootstrap?gameId={1}&store={2}&gameVersion={3}&cpid={4}";
            // The address has no trailing slash because the format string supplies the "/" before
            // the path.
            string address = "http://" + ScriptableObjectData.buildConfigTool.yoyoAddress + ":" + ScriptableObjectData.buildConfigTool.yoyoPort; ;
            string gameId = ScriptableObjectData.buildConfigTool.yoyoGameId;
            string gameVersion = ScriptableObjectData.buildConfigTool.bundleVersion;
            string store = "PlayStore";
            string cpid = ScriptableObjectData.buildConfigTool.cpId;
            url = string.Format(format, address, gameId, store, gameVersion, cpid);
        }
        else
        {
            url = ScriptableObjectData.buildConfigTool.GetServerListUrl();
        }
        return url;
    }

    public static string AppConfigUrl()
    {
        string url = string.Empty;
        if (ScriptableObjectData.buildConfigTool.useYoYoBootstrap)
        {
            // Same query as the server-list URL, but it targets the appconfig path instead of
            // bootstrap.
            string format = "{0}/game/appconfig?gameId={1}&store={2}&gameVersion={3}&cpid={4}";
            string address = "http://" + ScriptableObjectData.buildConfigTool.yoyoAddress + ":" + ScriptableObjectData.buildConfigTool.yoyoPort; ;
            string gameId = ScriptableObjectData.buildConfigTool.yoyoGameId;
            string gameVersion = ScriptableObjectData.buildConfigTool.bundleVersion;
            string store = "PlayStore";
            string cpid = ScriptableObjectData.buildConfigTool.cpId;
            url = string.Format(format, address, gameId, store, gameVersion, cpid);
        }
        else
        {
            url = ScriptableObjectData.buildConfigTool.GetGameConstantUrl();
        }
        return url;
    }
}


public class FetchServerResponse
{
    public static readonly string VERSION_NOT_FOUND = "version_not_found";
    public static readonly string SERVER_NOT_FOUND = "server_not_found";

    public int error;
    public string message;
    public GameServerInfo data;

    public string GetError()
    {
        // A nonzero error code returns the server's message before data is touched, so a failed
        // reply never reaches the bootstrap or server checks.
        if (error != 0)
            return message;

        // Check bootstrap supported version
        if (!data.bootstrap.supported)
            return VERSION_NOT_FOUND;

        // Check server list
        var list = data.servers;
        // The lookup runs before the length test; on an empty array it returns null anyway. For
        // example, serverSelectId "1" against servers with ids "2" and "3" gives SERVER_NOT_FOUND.
        SocketData currentServer = data.FindServerById(list, data.bootstrap.serverSelectId);
        if (list.Length == 0 || currentServer == null)
            return SERVER_NOT_FOUND;

        // An empty string is the success result; any other value is an error message or key.
        return string.Empty;
    }
}

public class GameServerInfo
{
    public bool isGameServerMaintain;
    public string gameServerMaintainMessage;
    public GameServerBootstrap bootstrap;
    public SocketData[] servers;

    /// <summary>
    /// Linear search over the passed list rather than the servers field; it returns the first entry
    /// whose id equals serverId, or null when none matches.
    /// </summary>
    public SocketData FindServerById(SocketData[] list, string serverId)
    {
        for (int i = 0; i < list.Length; i++)
            if (list[i].id == serverId) return list[i];

        return null;
    }
}

public class GameServerBootstrap
{
    /// <summary>
    /// A bootstrap built this way passes GetError's supported check and selects server id "1". Its
    /// platform URLs are placeholders until replaced.
    /// </summary>
    public GameServerBootstrap()
    {
        supported = true;
        serverSelectId = "1";
        androidUrl = "http://google.com";
        iosUrl = "http://google.com";
    }
    public string serverSelectId { get; set; }
    public bool supported { get; set; }
    public string androidUrl { get; set; }
    public string iosUrl { get; set; }
    public string staticUrl;
}

public class FetchAppConfigResponse
{
    public int error;
    public string message;
    public GameConstantConfigBag data;
}
