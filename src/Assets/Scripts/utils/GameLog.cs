/*
 * Routes debug text either into an in-memory list, for display in chat, or out through DLog. Each
 * category method checks one flag on the GameLogTools asset read from ScriptableObjectData, then
 * forwards to Log, AILog or straight to AddText. AddText makes the final choice, applying the
 * global GameStaticData enable switch and the pushLogToChat flag.
 */
using System.Collections.Generic;
using System;
using LitJson2;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using UnityEngine;

public static class GameLog {
    /// <summary>
    /// Receives lines only while pushLogToChat or a forced push is on. GetLog hands out this same
    /// list and ClearLog empties it.
    /// </summary>
    private static List<string> text = new List<string>();
    public static string COLOR = "[00FF00]";

    /// <summary>
    /// Serializes obj to JSON with LitJson2 and logs it after the prefix; the enable switch is
    /// checked here and again in AddText.
    /// </summary>
    public static void Log(string prefix, object obj) {
        if(Service.Get<GameStaticData>().IsEnableLog()) {
            Log(prefix + " " + JsonMapper.ToJson(obj));
        }
    }

    public static void NetworkPacketLog(string cmd, ISFSObject obj) {
        if(Tools.networkPacket) {
            Log(cmd + " - " + ISFSObjectSerializer.ToJson(obj));
        }
    }

    public static void NetworkApiStatusLog(RecNotifyApiStatus status) {
        if(Tools.networkPacket) {
            Log(status.ToString());
        }
    }

    /// <summary>
    /// The AI category methods pass through this flag too, so each one needs both AI_enableLog and
    /// its own flag.
    /// </summary>
    public static void AILog(string text) {
        if (Tools.AI_enableLog) {
            AddText(text);
        }
    }

    public static void LogAIChangeState(string text) {
        if(Tools.AI_logChangeState) {
            AILog(text);
        }
    }

    public static void LogAIState(string text) {
        if(Tools.AI_logCurrentState) {
            AILog(text);
        }
    }

    public static void LogAITriggerPoint(string text) {
        if(Tools.AI_logTrigger) {
            AILog(text);
        }
    }

    public static void LogAIPrepare(string text) {
        if(Tools.AI_logPrepare) {
            AILog(text);
        }
    }

    public static void LogAICooldown(string text) {
        if(Tools.AI_logCooldown) {
            AILog(text);
        }
    }

    public static void LogAIInteruptHp(string text) {
        if(Tools.AI_logDamgeTaken) {
            AILog(text);
        }
    }

    public static void DamageTakenLog(string text) {
        if(Tools.logDamageTaken) {
            Log(text);
        }
    }

    public static void LogAbilities(string text) {
        if(Tools.logStatsInit) {
            Log(text);
        }
    }

    public static void LogDownloadAssets(string text) {
        if (Tools.logDownloadAssets) {
            Log(text);
        }
    }

    public static void LogMetrics(string text) {
        if(Tools.logMetrics) {
            Log(text);
        }
    }

    public static void LogAIBuffDuration(string text) {
        if(Tools.AI_logBuffDuration) {
            Log(text);
        }
    }

    /// <summary>
    /// forcePushChat bypasses the global enable switch and stores the line in the list instead of
    /// sending it to DLog.
    /// </summary>
    public static void Log(string text, bool forcePushChat = false) {
        AddText(text, forcePushChat);
    }

    public static void LogError(string text) {
        DLog.LogError(text);
    }

    private static void AddText(string t, bool forcePushChat = false) {
        if(Service.Get<GameStaticData>().IsEnableLog() || forcePushChat) {
            if(!string.IsNullOrEmpty(t)) {
                // Prefixes each line with a time stamp from the UTC clock, with the hour shifted
                // by 7; null or empty text is dropped.
                string timeStr = "( " + (DateTime.UtcNow.Hour + 7) + ":" + DateTime.UtcNow.Minute + ":" + DateTime.UtcNow.Second + ":" + DateTime.UtcNow.Millisecond + " )";
                string str = timeStr + t;

                if(Tools.pushLogToChat || forcePushChat) {
                    text.Add(str);
                } else {
                    DLog.Log(str);
                }
            }
        }
    }

    public static void ClearLog() {
        text.Clear();
    }

    /// <summary>
    /// Wraps text in NGUI colour markup, COLOR to open and [-] to close, only when lines go to
    /// chat; otherwise returns it unchanged.
    /// </summary>
    public static string SetTextColor(string text) {
        if(Tools.pushLogToChat) {
            return GameLog.COLOR + text + "[-]";
        } else {
            return text;
        }

    }

    public static string SetTextColor(int value) {
        return SetTextColor(value.ToString());
    }

    public static List<string> GetLog() {
        return text;
    }

    private static GameLogTools Tools {
        get {
            return ScriptableObjectData.gameLogTools;
        }
        set {

        }
    }
}
