/*
 * A ScriptableObject asset that holds development switches and values: local server override, team
 * and level overrides for normal and PvP play, tutorial, hero panel, localization, static URL and
 * scene overrides, and per-index config download flags. Callers read the fields directly; only the
 * download flags go through a method.
 */
using UnityEngine;

using System.Collections.Generic;

public class DevTools : ScriptableObject
{
	public bool overrideLocalServer;
	public bool isOverrideTeam;
	public bool isOverridePvpTeam;
	public bool enableChooseServer;
	public bool enableAutoLogin;
    public bool overrideStaticUrl = false;
    public bool overrideScene = false;

	public bool enableTutorial = true;
	
	public string localServer = "192.168.1.190";
	public int localServerPort = 9934;
	
	public int[] team = new int[] { -1, -1, -1, -1, -1 };
	public int[] level = new int[] { 1, 1, 1, 1, 1 };
		
	public int[] pvpTeam1 = new int[] { -1, -1, -1, -1, -1 };
	public int[] pvpTeam2 = new int[] { -1, -1, -1, -1, -1 };
	
	public int[] pvpEnhance1 = new int[] { 0, 0, 0, 0, 0 };
	public int[] pvpEnhance2 = new int[] { 0, 0, 0, 0, 0 };
		
	public bool enableSelectHeroPanel = true;
	
	public bool autoApplyLocalize = true;
    public bool enableLoadLocalizationFromServer = true;
	public string staticUrl = string.Empty;
	public string sceneName = string.Empty;
    public bool customConfigDownload = false;
    public List<bool> configDownload = new List<bool>();

    /// <summary>
    /// Returns the stored flag only when customConfigDownload is set and 0 &lt; index &lt;
    /// configDownload.Count. Every other case, including -1, answers true. With three flags, index
    /// 2 reads configDownload[2], while index 0 and index 3 both return true.
    /// </summary>
    public bool ConfigIsNeedDownload(int index) {
        if (customConfigDownload && index != -1) {
            if (index > 0 && index < configDownload.Count) {
                return configDownload[index];
            } else {
                return true;
            }
        } else { 
            return true;
        }
    } 
}
