using UnityEngine;

// The battle AI switches set in the editor (an asset set on ScriptableObjectController): when a leader is knocked back
// and a cap on the monsters spawned while testing.
public class AIEditorTools : ScriptableObject
{
	// Percent of max HP a leader loses before it is knocked back, and how long the knockback lasts (seconds).
	public float leaderHpLossThreshold = 30f;
	public float leaderKnockbackTime = 1f;

	// While overrideMonsterSpawn is on, spawning stops at maxSpawn monsters and the test monster of AITools is spawned.
	public bool overrideMonsterSpawn;
	public int maxSpawn = 1;
}
