/*
 * Collects the settings for the analytics component through chainable setters and copies them onto
 * it in Build. GA.Init calls Build before starting the component, so values set here must be in
 * place before GA.Init runs. Each setter overwrites one field and returns the same builder, so a
 * configuration can be written as one expression, for example new
 * GaBuilder().SetAppName(name).SetAppVersion(version). Fields left untouched keep the defaults
 * declared below.
 */
using System;

public class GaBuilder
{
    /// <summary>
    /// Unlike the other flags, this one has no initialiser and so defaults to false.
    /// </summary>
    public bool useHTTPS;

	public string trackingID = "UA-XXXXXXX-Y";                // Tracking ID not fill
	public string appName = "Chaos Legend: Reborn";       // App Name
    public string appVersion = "0.0.1";                   // App Version to identify uploaded application
    public string newLevelAnalyticsEventPrefix = "level-";      // Event enter new Level prefix
    public bool useOfflineCache = true;                       // Store analytic to file then send next scene
    public bool sendSystemInfo = true;                         // Send device info
    public bool sendExceptions = true;                         // Send exception (UI)

	/// <summary>
	/// Every Set method writes one field and returns this; a later call on the same field replaces
	/// the earlier value.
	/// </summary>
	public GaBuilder SetTrackingID(string trackingId)
    {
        trackingID = trackingId;
        return this;
    }

    public GaBuilder SetAppName(string appName)
    {
        this.appName = appName;
        return this;
    }

    public GaBuilder SetAppVersion(string appVersion)
    {
        this.appVersion = appVersion;
        return this;
    }

    public GaBuilder SetNewLevelAnalyticsEventPrefix(string newLevelAnalyticsEventPrefix)
    {
        this.newLevelAnalyticsEventPrefix = newLevelAnalyticsEventPrefix;
        return this;
    }

    public GaBuilder SetUseHTTPS(bool useHTTPS)
    {
        this.useHTTPS = useHTTPS;
        return this;
    }

    public GaBuilder SetUseOfflineCache(bool useOfflineCache)
    {
        this.useOfflineCache = useOfflineCache;
        return this;
    }

    public GaBuilder SetSendSystemInfo(bool sendSystemInfo)
    {
        this.sendSystemInfo = sendSystemInfo;
        return this;
    }

    public GaBuilder SetSendExceptions(bool sendExceptions)
    {
        this.sendExceptions = sendExceptions;
        return this;
    }

    /// <summary>
    /// A null component is ignored without error. Otherwise all eight settings are copied onto it,
    /// overwriting whatever the prefab held.
    /// </summary>
    public void Build(Analytics analytics)
    {
        if (analytics== null )
        {
            return;
        }
        analytics.trackingID = trackingID;
        analytics.appName = appName;
        analytics.appVersion = appVersion;
        analytics.newLevelAnalyticsEventPrefix = newLevelAnalyticsEventPrefix;
        analytics.useHTTPS = useHTTPS;
        analytics.useOfflineCache = useOfflineCache;
        analytics.sendSystemInfo = sendSystemInfo;
        analytics.sendExceptions = sendExceptions;
    }
}
