using UnityEngine;

// The log switches GameLog reads (an asset set on ScriptableObjectController): which kinds of log lines are written.
public class GameLogTools : ScriptableObject
{
	public bool enable;
	public bool networkPacket;
	public bool pushLogToChat;
	public bool logDamageTaken;
	public bool logStatsInit;
	public bool logDownloadAssets;
	public bool logMetrics;
	public bool AI_enableLog;
	public bool AI_logChangeState;
	public bool AI_logCurrentState;
	public bool AI_logTrigger;
	public bool AI_logPrepare;
	public bool AI_logCooldown;
	public bool AI_logDamgeTaken;
	public bool AI_logBuffDuration;
}
